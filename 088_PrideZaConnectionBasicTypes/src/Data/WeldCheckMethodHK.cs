namespace PrideZa.ConnectionBasicTypes.Data
{
	/// <summary>How a fillet weld is checked by the Hong Kong code (Code of Practice 2011, 9.2.7).</summary>
	public enum WeldCheckMethodHK
	{
		/// <summary>The simplified method: the resultant force per length against pw·a.</summary>
		Simplified_HK = 0,
		Simplifed = Simplified_HK,

		/// <summary>The directional method: longitudinal and transverse forces with the factor K.</summary>
		Directional_HK = 1,
	}
}
