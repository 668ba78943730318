namespace CI.StructModel.Libraries.Material.American
{
	/// <summary>
	/// A welding material of AISC 360.
	/// </summary>
	public class WeldingMaterialAISC : WeldingMaterialBase, IWeldingMaterialAISC
	{
		/// <inheritdoc/>
		public double fy { get; set; }

		/// <inheritdoc/>
		public double fu { get; set; }
	}
}
