namespace PrideZa.ConnectionBasicTypes
{
	public class WeldStressValuesElement { }

	public class WeldStressValuesElements { }

}
