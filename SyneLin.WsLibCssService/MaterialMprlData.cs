using CI.StructModel.Libraries.Material;

namespace SyneLin.WsLibCssService
{
	/// <summary>
	/// A material as the material and profile library (MPRL) knows it: its id in the project, its kind,
	/// its name, the name it has in the library and the design code it belongs to.
	/// </summary>
	public class MaterialMprlData
	{
		private string mprlName;

		public int Id { get; set; }

		public MaterialType Type { get; set; }

		public string Name { get; set; }

		/// <summary>The material's name in the library; the material's name while none is given.</summary>
		public string MprlName
		{
			get => mprlName ?? Name;
			set => mprlName = value;
		}

		public CodeType CountryCode { get; set; }
	}
}
