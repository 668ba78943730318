namespace CI.StructModel.Libraries.Material.AASHTO
{
	/// <summary>
	/// A reinforcement steel of AASHTO LRFD.
	/// </summary>
	public interface IMatReinforcementAASHTO : IMatReinforcement
	{
		/// <summary>Specified yield strength [Pa].</summary>
		double Fy { get; set; }

		/// <summary>Specified tensile strength [Pa].</summary>
		double Fu { get; set; }
	}

	/// <summary>
	/// A reinforcement steel of AASHTO LRFD.
	/// </summary>
	public class MatReinforcementAASHTO : MatReinforcement, IMatReinforcementAASHTO
	{
		/// <inheritdoc/>
		public double Fy { get; set; }

		/// <inheritdoc/>
		public double Fu { get; set; }
	}
}
