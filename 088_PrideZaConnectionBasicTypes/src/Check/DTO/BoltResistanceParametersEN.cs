namespace PrideZa.ConnectionBasicTypes.Check.DTO
{
	/// <summary>
	/// The values the bearing resistance of a bolt by EN 1993-1-8 (Table 3.4) was found with: the
	/// distances and spacings of the bolt in the decisive plate, the factors αb and k1 (with the
	/// 2021 edition's km, kt, kb and the reduced αb) and the kind of hole.
	/// </summary>
	public class BoltBearingResistanceParametersEN
	{
		public double DistanceE1 { get; set; }

		public double DistanceE2 { get; set; }

		public double SpacingP1 { get; set; }

		public double SpacingP2 { get; set; }

		public double AlphaB { get; set; }

		public double AlphaBRed { get; set; }

		public double K1 { get; set; }

		public double Km { get; set; }

		public double Kt { get; set; }

		public double Kb { get; set; }

		public BoltHoleType HoleType { get; set; }

		public bool UseLimitedDeformationsDueToBearing { get; set; }
	}

	/// <summary>
	/// The values the shear resistance of a bolt by EN 1993-1-8 (Table 3.4) was found with: αv,
	/// the factor βp for packings and the reduction for clearance holes.
	/// </summary>
	public class BoltShearResistanceParametersEN
	{
		public double AlphaV { get; set; }

		public double BetaP { get; set; }

		public double ReductionFactorClearanceHole { get; set; }
	}
}
