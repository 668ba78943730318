namespace PrideZa.ConnectionBasicTypes.Check.DTO
{
	/// <summary>
	/// The part of an anchor check that concerns a general anchor (one with the manufacturer's
	/// properties instead of a standard geometry): whether such properties were given and whether
	/// they cover the tension and the shear checks.
	/// </summary>
	public class GeneralAnchorCheckResData
	{
		public bool AreCustomPropertiesSpecified { get; set; }

		public bool IsValidTension { get; set; }

		public bool IsValidShear { get; set; }
	}

	/// <summary>
	/// The part of an anchor check that concerns an anchor made of a reinforcing bar (ACI 318,
	/// 25.4): the development length it needs and the factors ψ and λ that length is found with.
	/// </summary>
	public class ReinforcementAnchorCheckResData
	{
		public double RequiredDevelopmentLength { get; set; }

		public double FactorPsiEpoxy { get; set; }

		public double FactorPsiCover { get; set; }

		public double FactorPsiConfiningReinforcement { get; set; }

		public double FactorPsiConcreteStrength { get; set; }

		public double FactorPsiSize { get; set; }

		public double FactorLambdaLightweight { get; set; }
	}
}
