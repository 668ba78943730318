namespace PrideZa.ConnectionBasicTypes.Check.DTO
{
	public class BoltBearingResistanceParametersEN { }

	public class BoltShearResistanceParametersEN { }

}
