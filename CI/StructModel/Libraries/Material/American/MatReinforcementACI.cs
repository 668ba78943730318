namespace CI.StructModel.Libraries.Material.American
{
	/// <summary>
	/// A reinforcement steel of ACI 318.
	/// </summary>
	public interface IMatReinforcementACI : IMatReinforcement
	{
		/// <summary>Specified yield strength [Pa].</summary>
		double Fy { get; set; }

		/// <summary>Specified tensile strength [Pa].</summary>
		double Fu { get; set; }

		/// <summary>Strain at the tensile strength.</summary>
		double Epssu { get; set; }
	}

	/// <summary>
	/// A reinforcement steel of ACI 318.
	/// </summary>
	public class MatReinforcementACI : MatReinforcement, IMatReinforcementACI
	{
		/// <inheritdoc/>
		public double Fy { get; set; }

		/// <inheritdoc/>
		public double Fu { get; set; }

		/// <inheritdoc/>
		public double Epssu { get; set; }
	}
}
