namespace CI.StructModel.Libraries.Material.SIA
{
	/// <summary>
	/// A structural steel of SIA 263: fy and fu hold up to 40 mm, fy40 and fu40 above.
	/// </summary>
	public interface IMatSteelSIA : IMatSteel
	{
		/// <summary>Yield strength of products thicker than 40 mm [Pa].</summary>
		double fy40 { get; set; }

		/// <summary>Ultimate strength of products thicker than 40 mm [Pa].</summary>
		double fu40 { get; set; }
	}

	/// <summary>
	/// A structural steel of SIA 263.
	/// </summary>
	public class MatSteelSIA : MatSteelWithThickRange, IMatSteelSIA
	{
	}
}
