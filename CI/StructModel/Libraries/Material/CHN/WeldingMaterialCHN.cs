namespace CI.StructModel.Libraries.Material.CHN
{
	/// <summary>
	/// A welding material of GB 50017.
	/// </summary>
	public class WeldingMaterialCHN : WeldingMaterialBase, IWeldingMaterialCHN
	{
		/// <inheritdoc/>
		public double fu { get; set; }

		/// <inheritdoc/>
		public WeldLoadTypeCHN Loading { get; set; }
	}
}
