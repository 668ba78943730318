namespace CI.StructModel.Libraries.Material.Canadian
{
	/// <summary>
	/// A welding material of CSA W59.
	/// </summary>
	public class WeldingMaterialCAN : WeldingMaterialBase, IWeldingMaterialCAN
	{
		/// <inheritdoc/>
		public double fy { get; set; }

		/// <inheritdoc/>
		public double fu { get; set; }
	}
}
