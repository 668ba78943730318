namespace CI.StructModel.Libraries.Material.AUS
{
	/// <summary>
	/// A structural steel of AS 4100.
	/// </summary>
	public interface IMatSteelAUS : IMatSteel
	{
		/// <summary>Overstrength factor on the yield strength (AS 4100 seismic design).</summary>
		double PhiOMFy { get; set; }

		/// <summary>Overstrength factor on the tensile strength.</summary>
		double PhiOMFu { get; set; }
	}

	/// <summary>
	/// A structural steel of AS 4100.
	/// </summary>
	public class MatSteelAUS : MatSteel, IMatSteelAUS
	{
		/// <inheritdoc/>
		public double PhiOMFy { get; set; }

		/// <inheritdoc/>
		public double PhiOMFu { get; set; }
	}
}
