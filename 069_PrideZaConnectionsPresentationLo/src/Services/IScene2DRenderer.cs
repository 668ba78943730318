/*
 * Renders 2D scenes, result legends and check images to streams. The scene and legend methods run
 * synchronously at a given picture width and height in the given culture; three of these four also
 * take explicit X and Y dpi, and only the auto-zoom variant omits dpi. The check image method
 * alone is asynchronous and takes no picture size.
 */
using GALVENO.Results.Presenter;
using CI.SceneDrw2D;
using ConModeler.ConnectionPlugIn;
using SyneLin.WsBase.SharedSettings;
using SyneLin.WsLibCssService;

namespace PrideZa.Connections.PresentationLogic.Services;

public interface IScene2DRenderer
{
	Stream RenderScene2D(Scene2D scene, System.Globalization.CultureInfo cultureInfo, int pictWidth, int pictHeight, double dpiX, double dpiY);

	Stream RenderScene2DWithAutoZoom(Scene2D scene, System.Globalization.CultureInfo cultureInfo, int pictWidth, int pictHeight);

	Stream RenderLegendSceneReport(IResultsData resultsData, ConnectionBasicTypes.eSelectedPresentation presentation, System.Globalization.CultureInfo cultureInfo, int pictWidth, int pictHeight, double dpiX, double dpiY);

	/// <summary>
	/// Unlike the presentation legend, the temperature legend takes an explicit list of
	/// temperatures instead of a selected presentation.
	/// </summary>
	Stream RenderTemperatureLegendSceneReport(IResultsData resultsData, System.Globalization.CultureInfo cultureInfo, int pictWidth, int pictHeight, double dpiX, double dpiY, IList<double> temperatures);

	Task<Stream> RenderCheckImageAsync(CheckSetupData checkSetupData, ConnectionDrawingSetup drawSetup, CheckResultsData checkResultsData, SyneLin.Connections.Model.IConnectionModel connectionModel, ConnectionBasicTypes.SharedSettings.ISteelSettingsProvider steelSettingsProvider, CodeType designCode, IConItemFEM conItemFEM, IResultsData resultsData, IConItemWeldPresentation conItemWeldPresentation, PaletteSettingData paletteSettingData, System.Globalization.CultureInfo cultureInfo);
}
