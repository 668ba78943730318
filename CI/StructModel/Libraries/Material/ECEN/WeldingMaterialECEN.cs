namespace CI.StructModel.Libraries.Material.ECEN
{
	/// <summary>
	/// A welding material of EN 1993-1-8.
	/// </summary>
	public interface IWeldingMaterialECEN : IWeldingMaterialWithStrength
	{
		/// <summary>Whether <see cref="BetaWMod"/> is used in place of <see cref="BetaW"/>.</summary>
		bool UseBetaWMod { get; set; }

		/// <summary>Correlation factor βw of the parent steel.</summary>
		double BetaW { get; set; }

		/// <summary>Correlation factor of the weld metal, for the alternative method.</summary>
		double BetaWMod { get; set; }
	}

	/// <summary>
	/// A welding material of EN 1993-1-8.
	/// </summary>
	public class WeldingMaterialECEN : WeldingMaterialBase, IWeldingMaterialECEN
	{
		/// <inheritdoc/>
		public double fy { get; set; }

		/// <inheritdoc/>
		public double fu { get; set; }

		/// <inheritdoc/>
		public bool UseBetaWMod { get; set; }

		/// <inheritdoc/>
		public double BetaW { get; set; }

		/// <inheritdoc/>
		public double BetaWMod { get; set; }
	}
}
