using System.Collections.Generic;

namespace CI.StructModel.Libraries.Material.ECEN
{
	/// <summary>
	/// A reinforcement steel of EN 1992-1-1.
	/// </summary>
	public interface IMatReinforcementECEN : IMatReinforcement
	{
		/// <summary>Characteristic yield strength [Pa].</summary>
		double Fyk { get; set; }

		/// <summary>Characteristic tensile strength [Pa].</summary>
		double Ftk { get; set; }

		/// <summary>Characteristic strain at maximum force.</summary>
		double Epsuk { get; set; }

		/// <summary>Ratio k = ftk / fyk.</summary>
		double CoeffFtkByFyk { get; set; }

		ReinfClass Class { get; set; }

		ReinfType Type { get; set; }

		ReinfFabrication Fabrication { get; set; }

		/// <summary>The user-defined stress-strain diagram, used with <see cref="ReinfDiagramType.UserDefined"/>.</summary>
		List<DiagramPoint> UserDiagram { get; set; }
	}

	/// <summary>
	/// A reinforcement steel of EN 1992-1-1.
	/// </summary>
	public class MatReinforcementECEN : MatReinforcement, IMatReinforcementECEN
	{
		/// <inheritdoc/>
		public double Fyk { get; set; }

		/// <inheritdoc/>
		public double Ftk { get; set; }

		/// <inheritdoc/>
		public double Epsuk { get; set; }

		/// <inheritdoc/>
		public double CoeffFtkByFyk { get; set; }

		/// <inheritdoc/>
		public ReinfClass Class { get; set; }

		/// <inheritdoc/>
		public ReinfType Type { get; set; }

		/// <inheritdoc/>
		public ReinfFabrication Fabrication { get; set; }

		/// <inheritdoc/>
		public List<DiagramPoint> UserDiagram { get; set; } = new List<DiagramPoint>();
	}
}
