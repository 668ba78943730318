namespace PrideZa.ConnectionBasicTypes.Check.DTO
{
	public class ThinPlateValidity { }

	public class ThinPlateValidityDistance { }

	public class ThinPlateValidityStrength { }

	public class ThinPlateValidityThickness { }

}
