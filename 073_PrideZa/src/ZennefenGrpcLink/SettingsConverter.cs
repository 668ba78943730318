/*
 * Converts the axis settings read from the Zennefen API into the link's own orientation enums, one
 * value at a time.
 */
namespace PrideZa.ZennefenGrpcLink;

internal static class SettingsConverter
{
	/// <summary>
	/// Any value other than ZDown or ZUp falls back to ZUp.
	/// </summary>
	internal static GlobalAxesOrientation GetGlobalAxesOrientation(Zennefen.Api.Rfem.BaseData zennefenSettings) =>
		zennefenSettings.GeneralSettings.GlobalAxesOrientation switch
		{
			Zennefen.Api.Rfem.BaseData.Types.GeneralSettings.Types.GlobalAxesOrientation.ZDown => GlobalAxesOrientation.ZDown,
			Zennefen.Api.Rfem.BaseData.Types.GeneralSettings.Types.GlobalAxesOrientation.ZUp => GlobalAxesOrientation.ZUp,
			_ => GlobalAxesOrientation.ZUp,
		};

	/// <summary>
	/// Each of the four known values maps to its namesake, and any other value falls back to ZUp.
	/// </summary>
	internal static LocalAxesOrientation GetLocalAxesOrientation(Zennefen.Api.Rfem.BaseData zennefenSettings) =>
		zennefenSettings.GeneralSettings.LocalAxesOrientation switch
		{
			Zennefen.Api.Rfem.BaseData.Types.GeneralSettings.Types.LocalAxesOrientation.YUpXDirection => LocalAxesOrientation.YUpXDirection,
			Zennefen.Api.Rfem.BaseData.Types.GeneralSettings.Types.LocalAxesOrientation.YUpZDirection => LocalAxesOrientation.YUpZDirection,
			Zennefen.Api.Rfem.BaseData.Types.GeneralSettings.Types.LocalAxesOrientation.ZDown => LocalAxesOrientation.ZDown,
			Zennefen.Api.Rfem.BaseData.Types.GeneralSettings.Types.LocalAxesOrientation.ZUp => LocalAxesOrientation.ZUp,
			_ => LocalAxesOrientation.ZUp,
		};
}
