namespace CI.StructModel.Libraries.Material.AUS
{
	/// <summary>
	/// A welding material of AS 4100.
	/// </summary>
	public class WeldingMaterialAUS : WeldingMaterialBase, IWeldingMaterialAUS
	{
		/// <inheritdoc/>
		public double fy { get; set; }

		/// <inheritdoc/>
		public double fu { get; set; }
	}
}
