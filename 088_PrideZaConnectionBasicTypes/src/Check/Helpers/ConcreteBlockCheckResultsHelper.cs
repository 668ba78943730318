namespace PrideZa.ConnectionBasicTypes.Check.Helpers
{
	public static class ConcreteBlockCheckResultsHelper { }

}
