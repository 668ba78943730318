namespace PrideZa.Connections.Report.FormulaHelpers
{
	/// <summary>Grades of structural steel by strength.</summary>
	public static class SteelProperties
	{
		/// <summary>The yield strength (Pa) above which a steel is a high-strength steel.</summary>
		public const double HighStrengthSteelYieldStrength = 460e6;

		/// <summary>Whether a steel of the yield strength (Pa) is a high-strength steel: above 460 MPa, 460 MPa itself excluded.</summary>
		public static bool IsHighStrengthSteelExclusive(double yieldStrength) => yieldStrength > HighStrengthSteelYieldStrength;
	}
}
