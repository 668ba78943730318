namespace PrideZa.ConnectionBasicTypes
{
	public class WeldCriteriaValuesElement { }

	public class WeldCriteriaValuesElements { }

}
