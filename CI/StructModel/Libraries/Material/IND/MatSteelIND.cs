namespace CI.StructModel.Libraries.Material.IND
{
	/// <summary>
	/// A structural steel of IS 800.
	/// </summary>
	public interface IMatSteelIND : IMatSteel
	{
		/// <summary>Overstrength factor on the yield strength.</summary>
		double GammaOVfy { get; set; }

		/// <summary>Overstrength factor on the tensile strength.</summary>
		double GammaOVfu { get; set; }
	}

	/// <summary>
	/// A structural steel of IS 800.
	/// </summary>
	public class MatSteelIND : MatSteel, IMatSteelIND
	{
		/// <inheritdoc/>
		public double GammaOVfy { get; set; }

		/// <inheritdoc/>
		public double GammaOVfu { get; set; }
	}
}
