namespace PrideZa.ConnectionBasicTypes.Data
{
	/// <summary>The stress-strain diagram of steel in the analysis of a connection.</summary>
	public enum AnalysisMaterialModel
	{
		/// <summary>Elastic, then plastic with a slight hardening.</summary>
		Bilinear = 0,

		/// <summary>The four-segment diagram with strain hardening up to the ultimate strength.</summary>
		QuadLinear = 1,
		QUADRILINEAR = QuadLinear,
	}
}
