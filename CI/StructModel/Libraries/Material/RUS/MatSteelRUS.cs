namespace CI.StructModel.Libraries.Material.RUS
{
	/// <summary>
	/// A structural steel of SP 16.13330.
	/// </summary>
	public interface IMatSteelRUS : IMatSteel
	{
		/// <summary>Material factor γm (SP 16.13330).</summary>
		double GammaM { get; set; }

		/// <summary>Overstrength factor on the yield strength.</summary>
		double GammaOVfy { get; set; }

		/// <summary>Overstrength factor on the tensile strength.</summary>
		double GammaOVfu { get; set; }
	}

	/// <summary>
	/// A structural steel of SP 16.13330.
	/// </summary>
	public class MatSteelRUS : MatSteel, IMatSteelRUS
	{
		/// <inheritdoc/>
		public double GammaM { get; set; }

		/// <inheritdoc/>
		public double GammaOVfy { get; set; }

		/// <inheritdoc/>
		public double GammaOVfu { get; set; }
	}
}
