using Grasshopper.Kernel.Types;

namespace GrasshopperRfem6WsComponent.GH_Goos.Main
{
	/// <summary>
	/// Settings data type. IsValid is true only while WsPropertiesString is empty.
	/// </summary>
	public class GeneralSettingGoo : GH_Goo<IRfemGooSetting>, IRfemGooSetting
	{
		public string WsPropertiesString { get; set; } = string.Empty;

		/// <summary>
		/// Default connection time of 10 minutes.
		/// </summary>
		public int ConnectionTimeMinutes { get; set; } = 10;
		/// <summary>
		/// Gets the name of the value type managed by this data type.
		/// </summary>
		public string Name => "general_settings";

		public override bool IsValid => string.IsNullOrEmpty(WsPropertiesString);

		public override string TypeName
		{
			get
			{
				return "General-settings rfem goo";
			}
		}

		public override string TypeDescription
		{
			get
			{
				return "General-settings rfem goo";
			}
		}

		public override IGH_Goo Duplicate()
		{
			// MemberwiseClone makes a shallow copy: the strings and numbers are copied, but Value
			// is shared with the original.
			return this.MemberwiseClone() as GeneralSettingGoo;
		}

		public override string ToString()
		{
			return TypeName;
		}
	}



	/// <summary>
	/// Goo object for container for overwrite settings.
	/// </summary>
	public class MeshSettingGoo : GH_Goo<IRfemGooSetting>, IRfemGooSetting
	{
		public string WsPropertiesString { get; set; } = string.Empty;

		/// <summary>
		/// Gets the name of the value type managed by this data type.
		/// </summary>
		public string Name => "mesh_settings";

		public double Distance { get; set; }
		public double Length { get; set; }

		public override bool IsValid => true;

		public override string TypeName
		{
			get
			{
				return "Mesh-settings rfem goo";
			}
		}

		public override string TypeDescription
		{
			get
			{
				return "Mesh-settings rfem goo";
			}
		}

		public override IGH_Goo Duplicate()
		{
			// Shallow copy, the same as GeneralSettingGoo.
			return this.MemberwiseClone() as MeshSettingGoo;
		}

		public override string ToString()
		{
			// Text changes only to show whether WS properties are present.
			if (string.IsNullOrEmpty(WsPropertiesString))
				return TypeName;

			return TypeName + " with dynamic ws properties";
		}
	}


}
