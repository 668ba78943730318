namespace CI.StructModel.Libraries.Material.CHN
{
	/// <summary>
	/// A structural steel of GB 50017.
	/// </summary>
	public interface IMatSteelCHN : IMatSteel
	{
		/// <summary>Overstrength factor on the yield strength.</summary>
		double PhiOMFy { get; set; }

		/// <summary>Overstrength factor on the tensile strength.</summary>
		double PhiOMFu { get; set; }

		/// <summary>Design strength f (GB 50017) [Pa].</summary>
		double f { get; set; }

		/// <summary>Design strength of a product of the given thickness [m]: from the strength table when the material has one, else f.</summary>
		double GetDesignYieldStrengthFromTable(double thickness);
	}

	/// <summary>
	/// A structural steel of GB 50017.
	/// </summary>
	public class MatSteelCHN : MatSteel, IMatSteelCHN
	{
		/// <inheritdoc/>
		public double PhiOMFy { get; set; }

		/// <inheritdoc/>
		public double PhiOMFu { get; set; }

		/// <inheritdoc/>
		public double f { get; set; }

		/// <inheritdoc/>
		public double GetDesignYieldStrengthFromTable(double thickness) => LevelOf(thickness)?.F ?? f;
	}
}
