namespace PrideZa.ConnectionBasicTypes.Data
{
	public enum CheckOutcome { Passed, Failed, Skipped, NotApplicable }

}
