/*
 * Sets the display options of a presentation view model for report pictures. Apply chooses colored
 * entities or a black-and-white hidden-line look, and ApplyResults chooses entity or result
 * coloring.
 */
using System.Drawing;
using CI.GraphicModel;
using PrideZa.Common.Presentation3D.ViewModels.Settings;

namespace PrideZa.Connections.PresentationLogic.Services.ReportScene;

public static class ReportSceneDisplay
{
	internal static readonly Color WireColor = Color.FromArgb(128, 128, 128);

	public static void Apply(PresentationSettingsViewModel presentationSettings, bool blackAndWhite)
	{
		if (!blackAndWhite)
		{
			presentationSettings.DisplayMode = DisplayMode.EntityColor;
			return;
		}
		// Gives white faces and grey outlines only. Dashed, internal and silhouette lines are
		// switched off before hidden-line mode is chosen.
		HiddenLinesSettings hiddenLines = presentationSettings.HiddenLines;
		hiddenLines.ShowEntityColors = false;
		hiddenLines.EntityColor = Color.White;
		hiddenLines.WireColor = WireColor;
		hiddenLines.ShowDashedWires = false;
		hiddenLines.ShowInternalWires = false;
		hiddenLines.ShowSilhouettes = false;
		presentationSettings.DisplayMode = DisplayMode.HiddenLines;
	}

	public static void ApplyResults(PresentationSettingsViewModel presentationSettings, DisplayTypeMode storedMode)
	{
		// Any stored mode other than EntityColor, HiddenLines included, shows result colors.
		presentationSettings.DisplayMode = ((storedMode == DisplayTypeMode.EntityColor) ? DisplayMode.EntityColor : DisplayMode.ResultColor);
	}
}
