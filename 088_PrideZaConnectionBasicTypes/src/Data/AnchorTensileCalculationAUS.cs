namespace PrideZa.ConnectionBasicTypes.Data
{
	/// <summary>How the tensile resistance of an anchor's steel is found (Australia).</summary>
	public enum AnchorTensileCalculationAUS
	{
		/// <summary>AS/NZS 5216, with the anchor's fy and fu.</summary>
		ASNZS5216 = 0,

		/// <summary>AS 4100, 9.2.2.2, as a bolt.</summary>
		AS4100 = 1,

		/// <summary>A factor the user gives.</summary>
		NonStandard = 2,
	}
}
