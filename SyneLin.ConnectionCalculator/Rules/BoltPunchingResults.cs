namespace SyneLin.ConnectionCalculator.Rules
{
	/// <summary>The punching shear resistance of a bolt head or nut through a plate, with the plate that governs.</summary>
	public class BoltPunchingResults
	{
		public BoltPunchingResults(double resistance, double plateThickness, double plateUltimateTensileStrength)
		{
			Resistance = resistance;
			PlateThickness = plateThickness;
			PlateUltimateTensileStrength = plateUltimateTensileStrength;
		}

		/// <summary>Punching resistance Bp,Rd (newtons).</summary>
		public double Resistance { get; }

		/// <summary>Thickness of the plate that governs.</summary>
		public double PlateThickness { get; }

		/// <summary>Ultimate strength of the plate that governs.</summary>
		public double PlateUltimateTensileStrength { get; }
	}
}
