namespace CI.StructModel.Libraries.Material.HKG
{
	/// <summary>
	/// A structural steel of the Hong Kong Code of Practice for Structural Use of Steel.
	/// </summary>
	public interface IMatSteelHKG : IMatSteel
	{
		/// <summary>Overstrength factor on the yield strength.</summary>
		double GammaOVfy { get; set; }

		/// <summary>Overstrength factor on the tensile strength.</summary>
		double GammaOVfu { get; set; }
	}

	/// <summary>
	/// A structural steel of the Hong Kong Code of Practice for Structural Use of Steel.
	/// </summary>
	public class MatSteelHKG : MatSteel, IMatSteelHKG
	{
		/// <inheritdoc/>
		public double GammaOVfy { get; set; }

		/// <inheritdoc/>
		public double GammaOVfu { get; set; }
	}
}
