namespace CI.StructModel.Libraries.Material.Canadian
{
	/// <summary>
	/// A reinforcement steel of CSA A23.3.
	/// </summary>
	public interface IMatReinforcementCAN : IMatReinforcement
	{
		/// <summary>Specified yield strength [Pa].</summary>
		double Fsy { get; set; }

		/// <summary>Specified tensile strength [Pa].</summary>
		double Fsu { get; set; }

		/// <summary>Strain at the tensile strength.</summary>
		double Epssu { get; set; }

		/// <summary>Grade of the bars (CSA G30.18).</summary>
		ReinfGradeTypeCAN GradeType { get; set; }
	}

	/// <summary>
	/// A reinforcement steel of CSA A23.3.
	/// </summary>
	public class MatReinforcementCAN : MatReinforcement, IMatReinforcementCAN
	{
		/// <inheritdoc/>
		public double Fsy { get; set; }

		/// <inheritdoc/>
		public double Fsu { get; set; }

		/// <inheritdoc/>
		public double Epssu { get; set; }

		/// <inheritdoc/>
		public ReinfGradeTypeCAN GradeType { get; set; }
	}

	/// <summary>Grades of reinforcement by CSA G30.18: R (regular) and W (weldable).</summary>
	public enum ReinfGradeTypeCAN
	{
		R,
		W,
	}
}
