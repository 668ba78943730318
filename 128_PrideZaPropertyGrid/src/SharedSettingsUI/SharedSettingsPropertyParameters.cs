using PrideZa.PropertyGrid.Common;
using SyneLin.MprlModel;
using SyneLin.WsLibCssService;

namespace PrideZa.SharedSettings.UI.Parameters
{
	/// <summary>
	/// Parameters of the settings rows that pick a library item, such as the default steel grades:
	/// the design code whose grades are offered and the kind of material.
	/// </summary>
	public static class SharedSettingsPropertyParameters
	{
		public static readonly Parameter<CodeType> CodeType = new Parameter<CodeType>("shared_settings_code_type");

		public static readonly Parameter<MaterialType> MaterialType = new Parameter<MaterialType>("shared_settings_material_type");
	}
}
