namespace CI.StructModel.Libraries.Material.HKG
{
	/// <summary>
	/// A welding material of the Hong Kong Code of Practice for Structural Use of Steel.
	/// </summary>
	public interface IWeldingMaterialHKG : IWeldingMaterial
	{
		/// <summary>Whether the electrode is one to EN standards (EN ISO 2560).</summary>
		bool EcenElectrode { get; set; }
	}

	/// <summary>
	/// A welding material of the Hong Kong Code of Practice for Structural Use of Steel.
	/// </summary>
	public class WeldingMaterialHKG : WeldingMaterialBase, IWeldingMaterialHKG
	{
		/// <inheritdoc/>
		public bool EcenElectrode { get; set; }
	}
}
