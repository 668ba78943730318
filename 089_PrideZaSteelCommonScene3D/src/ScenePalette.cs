using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Presentation3D.ViewModels.Settings;
using PrideZa.SharedSettings.Models;

namespace PrideZa.SteelCommon.Scene3D;

/// <summary>
/// Copies the user's colour preferences into one scene's <see cref="PresentationSettingsViewModel"/>.
/// </summary>
public static class ScenePalette
{
	/// <summary>
	/// Element, weld, support, load, reinforcement and leader-line colours, plus the background gradient.
	/// </summary>
	public static void Apply(PresentationSettingsViewModel presentationSettings, Colors colors)
	{
		// The palette is the scene's own settings object, so the assignments below change the
		// scene directly.
		PaletteSettingViewModel palette = presentationSettings.PaletteSettings;

		// palette
		palette.Members = colors.Members;
		palette.Plates = colors.Plates;
		palette.Bolts = colors.Bolts;
		palette.Welds = colors.Welds;
		palette.Concrete = colors.Concrete;
		palette.Wall = colors.Wall;
		palette.Timber = colors.Timber;
		// Several names differ between the two models, e.g. CurrentSelection to Selection and
		// LeaderLine to LeaderLineText, so each colour is mapped by hand.
		palette.Selection = colors.CurrentSelection;
		palette.SteelSupport = colors.SteelSupports;
		palette.SteelLoad = colors.SteelLoad;
		palette.ConcreteLoad = colors.ConcreteLoad;
		palette.LeaderLineText = colors.LeaderLine;
		palette.ReinforcementBar = colors.ReinforcementBars;
		palette.ReinforcementStirrup = colors.ReinforcementStirrups;
		palette.Tendon = colors.Tendon;
		palette.BearingPlate = colors.BearingPlates;

		// background gradient
		presentationSettings.Background.BackgroundStyle = BackgroundStyle.VerticalGradient;
		presentationSettings.Background.TopColor = colors.BackgroundTop;
		presentationSettings.Background.BottomColor = colors.BackgroundBottom;
	}
}
