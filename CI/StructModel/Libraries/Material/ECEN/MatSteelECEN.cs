namespace CI.StructModel.Libraries.Material.ECEN
{
	/// <summary>
	/// A structural steel of EN 1993.
	/// </summary>
	public interface IMatSteelECEN : IMatSteel
	{
		/// <summary>Overstrength factor on the yield strength (EN 1998-1).</summary>
		double GammaOVfy { get; set; }

		/// <summary>Overstrength factor on the ultimate strength.</summary>
		double GammaOVfu { get; set; }

		/// <summary>Yield strength of products thicker than 40 mm [Pa].</summary>
		double fy40 { get; set; }

		/// <summary>Ultimate strength of products thicker than 40 mm [Pa].</summary>
		double fu40 { get; set; }
	}

	/// <summary>
	/// A structural steel of EN 1993: fy and fu hold up to 40 mm, fy40 and fu40 above.
	/// </summary>
	public class MatSteelECEN : MatSteelWithThickRange, IMatSteelECEN
	{
		/// <inheritdoc/>
		public double GammaOVfy { get; set; }

		/// <inheritdoc/>
		public double GammaOVfu { get; set; }

		/// <summary>The stress-strain diagram of the steel.</summary>
		public SteelDiagramType DiagramType { get; set; }
	}

	/// <summary>Stress-strain diagrams of an EN structural steel.</summary>
	public enum SteelDiagramType
	{
		Bilinear,
		Nonlinear,
	}
}
