namespace CI.StructModel.Libraries.Material.HKG
{
	/// <summary>
	/// A welding material of the Hong Kong Code of Practice for Structural Use of Steel.
	/// </summary>
	public interface IWeldingMaterialHKG : IWeldingMaterial
	{
		/// <summary>The EN (EN ISO 2560) electrode class the weld metal corresponds to.</summary>
		string EcenElectrode { get; set; }
	}

	/// <summary>
	/// A welding material of the Hong Kong Code of Practice for Structural Use of Steel.
	/// </summary>
	public class WeldingMaterialHKG : WeldingMaterialBase, IWeldingMaterialHKG
	{
		/// <inheritdoc/>
		public string EcenElectrode { get; set; }
	}
}
