namespace CI.StructModel.Libraries.Material.AUS
{
	/// <summary>
	/// A reinforcement steel of AS 3600.
	/// </summary>
	public interface IMatReinforcementAUS : IMatReinforcement
	{
		/// <summary>Characteristic yield strength [Pa].</summary>
		double Fsy { get; set; }

		/// <summary>Characteristic tensile strength [Pa].</summary>
		double Fsu { get; set; }

		/// <summary>Strain at the yield strength.</summary>
		double EpsilonSy { get; set; }

		/// <summary>Strain at the tensile strength.</summary>
		double EpsilonSu { get; set; }

		/// <summary>Ductility class (AS/NZS 4671).</summary>
		DuctilityClassAUS DuctilityClass { get; set; }
	}

	/// <summary>
	/// A reinforcement steel of AS 3600.
	/// </summary>
	public class MatReinforcementAUS : MatReinforcement, IMatReinforcementAUS
	{
		/// <inheritdoc/>
		public double Fsy { get; set; }

		/// <inheritdoc/>
		public double Fsu { get; set; }

		/// <inheritdoc/>
		public double EpsilonSy { get; set; }

		/// <inheritdoc/>
		public double EpsilonSu { get; set; }

		/// <inheritdoc/>
		public DuctilityClassAUS DuctilityClass { get; set; }
	}

	/// <summary>Ductility class of reinforcement by AS/NZS 4671.</summary>
	public enum DuctilityClassAUS
	{
		/// <summary>Low ductility.</summary>
		L,

		/// <summary>Normal ductility.</summary>
		N,
	}
}
