namespace PrideZa.Connections.Report
{
	/// <summary>
	/// The resistance of a fastener in a fire check (EN 1993-1-2 4.2.5): the resistance at normal temperature times
	/// the adapting factor k_θ·γ_M/γ_M,fi, where k_θ is the reduction factor of the fastener's strength at its
	/// temperature and γ_M the partial factor the normal resistance was divided by.
	/// </summary>
	public static class FireDesignFormulaHelper
	{
		public static double GetAdaptingFactorForFire(double reductionFactor, double gammaM, double gammaMfi)
			=> gammaMfi == 0 ? 0 : reductionFactor * gammaM / gammaMfi;

		/// <summary>
		/// The resistance at normal temperature, rebuilt from the decisive resistance min{F_Rd, F_t,Rd}: the decisive one
		/// itself when the fire does not govern (factor of 1 or more), otherwise the decisive one divided back by the factor.
		/// </summary>
		public static double GetResistanceForEPS(double decisiveResistance, double adaptingFactor)
			=> adaptingFactor > 0 && adaptingFactor < 1 ? decisiveResistance / adaptingFactor : decisiveResistance;

		/// <summary>The resistance in fire, rebuilt from the decisive resistance: the resistance at normal temperature times the factor.</summary>
		public static double GetResistanceForFire(double decisiveResistance, double adaptingFactor)
			=> GetResistanceForEPS(decisiveResistance, adaptingFactor) * adaptingFactor;
	}
}
