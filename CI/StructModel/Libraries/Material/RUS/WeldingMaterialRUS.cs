namespace CI.StructModel.Libraries.Material.RUS
{
	/// <summary>
	/// A welding material of SP 16.13330.
	/// </summary>
	public interface IWeldingMaterialRUS : IWeldingMaterial
	{
		/// <summary>Kind of the weld.</summary>
		WeldingTypeSNIP WeldingType { get; set; }

		/// <summary>Whether the weld is made in the flat position.</summary>
		bool FlatPosition { get; set; }

		/// <summary>The weld position as the SNIP weld limit takes it: true for the flat position.</summary>
		bool GetWeldPosition();
	}

	/// <summary>
	/// A welding material of SP 16.13330.
	/// </summary>
	public class WeldingMaterialRUS : WeldingMaterialBase, IWeldingMaterialRUS
	{
		/// <inheritdoc/>
		public WeldingTypeSNIP WeldingType { get; set; }

		/// <inheritdoc/>
		public bool FlatPosition { get; set; }

		/// <inheritdoc/>
		public bool GetWeldPosition() => FlatPosition;
	}
}
