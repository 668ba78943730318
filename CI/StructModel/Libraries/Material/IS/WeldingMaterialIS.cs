namespace CI.StructModel.Libraries.Material.IS
{
	/// <summary>
	/// A welding material of IS 800.
	/// </summary>
	public class WeldingMaterialIS : WeldingMaterialBase, IWeldingMaterialWithStrength
	{
		/// <inheritdoc/>
		public double fy { get; set; }

		/// <inheritdoc/>
		public double fu { get; set; }
	}
}
