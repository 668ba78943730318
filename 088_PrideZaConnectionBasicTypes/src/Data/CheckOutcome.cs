namespace PrideZa.ConnectionBasicTypes.Data
{
	/// <summary>The outcome of one partial check.</summary>
	public enum CheckOutcome
	{
		Passed = 0,
		Failed,

		/// <summary>The check applies but was not run (e.g. a value it needs is missing).</summary>
		Skipped,

		/// <summary>The check does not apply to the item.</summary>
		NotApplicable,
	}
}
