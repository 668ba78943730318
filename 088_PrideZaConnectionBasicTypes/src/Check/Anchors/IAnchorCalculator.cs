namespace PrideZa.ConnectionBasicTypes.Check.Anchors
{
	/// <summary>
	/// The check of one anchor in one load case by a design code. Each code's calculator is set up
	/// with what its code needs and then runs all its checks into its result record.
	/// </summary>
	public interface IAnchorCalculator
	{
		/// <summary>Runs every check of the anchor and sets the record's utilisations and status.</summary>
		void ExecuteChecks();
	}

	/// <summary>The anchor check by EN 1992-4 (with EN 1993-1-8 for the steel).</summary>
	public interface IAnchorCalculatorEN : IAnchorCalculator
	{
	}

	/// <summary>The anchor check by ACI 318, chapter 17, with AISC 360 for the steel.</summary>
	public interface IAnchorCalculatorAISC : IAnchorCalculator
	{
	}
}
