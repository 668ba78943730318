namespace CI.StructModel.Libraries.Material.SIA
{
	/// <summary>
	/// A reinforcement steel of SIA 262.
	/// </summary>
	public interface IMatReinforcementSIA : IMatReinforcement
	{
		/// <summary>Characteristic yield strength fsk [Pa].</summary>
		double Fsk { get; set; }

		/// <summary>Ratio k = ftk / fsk.</summary>
		double CoeffKs { get; set; }

		/// <summary>Characteristic tensile strength [Pa].</summary>
		double Ftk { get; set; }

		/// <summary>Characteristic strain at maximum force.</summary>
		double Epsuk { get; set; }

		/// <summary>Design ultimate strain.</summary>
		double Epsud { get; set; }

		ReinfClassSIA Class { get; set; }

		ReinfTypeSIA Type { get; set; }

		ReinfFabricationSIA Fabrication { get; set; }
	}

	/// <summary>
	/// A reinforcement steel of SIA 262.
	/// </summary>
	public class MatReinforcementSIA : MatReinforcement, IMatReinforcementSIA
	{
		/// <inheritdoc/>
		public double Fsk { get; set; }

		/// <inheritdoc/>
		public double CoeffKs { get; set; }

		/// <inheritdoc/>
		public double Ftk { get; set; }

		/// <inheritdoc/>
		public double Epsuk { get; set; }

		/// <inheritdoc/>
		public double Epsud { get; set; }

		/// <inheritdoc/>
		public ReinfClassSIA Class { get; set; }

		/// <inheritdoc/>
		public ReinfTypeSIA Type { get; set; }

		/// <inheritdoc/>
		public ReinfFabricationSIA Fabrication { get; set; }
	}

	/// <summary>Ductility class of reinforcement by SIA 262.</summary>
	public enum ReinfClassSIA
	{
		A,
		B,
		C,
	}

	/// <summary>Product form of reinforcement by SIA 262.</summary>
	public enum ReinfTypeSIA
	{
		Bars,
		Wires,
		Mesh,
	}

	/// <summary>Way reinforcement is made, by SIA 262.</summary>
	public enum ReinfFabricationSIA
	{
		HotRolled,
		ColdWorked,
	}
}
