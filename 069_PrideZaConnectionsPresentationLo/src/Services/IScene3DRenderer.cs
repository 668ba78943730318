using AnalysisModel;
using ConModeler.ConnectionPlugIn;
using CI.GraphicModel;
using GALVENO.Results;
using GALVENO.Results.Presenter;
using PrideZa.ConnectionBasicTypes.SharedSettings;
using PrideZa.SharedSettings.Models;

namespace PrideZa.Connections.PresentationLogic.Services;

/// <summary>
/// Explicit values 0 and 1, so Simple is what an uninitialized field holds.
/// </summary>
public enum SceneType
{
	Simple = 0,
	Report = 1
}

/// <summary>
/// The Draw methods need an initialized viewer, so call InitializeViewport first.
/// DrawSimpleSceneWithResults takes no results of its own, so they must be supplied through
/// InitializeResultPresenter beforehand.
/// </summary>
public interface IScene3DRenderer : IDisposable
{
	/// <summary>
	/// Empties the scene, so the next Draw call starts without the previous geometry.
	/// </summary>
	void ClearScene();

	/// <summary>
	/// Draws connection geometry to an already initialized Scene3DViewer
	/// </summary>
	void DrawDesignModel(IConnectionDataRepository connectionDataRepo, SceneType sceneType, ConnectionDrawingSetup drawingSetup);

	/// <summary>
	/// Draws connection geometry to an already initialized Scene3DViewer
	/// </summary>
	void DrawSimpleSceneWithResults(IConnectionDataRepository connectionDataRepo, ConnectionDrawingSetup drawSetup, CheckSetupData checkSetup, ISteelSettingsProvider steelSettingsProvider, IResultsSettingsGlobal resultsSettingsGlobal);

	/// <summary>
	/// Draws connection clipping box to an already initialized Scene3DViewer
	/// </summary>
	void DrawClippingBox(IConnectionDataRepository connectionDataRepo, ConnectionDrawingSetup drawSetup);

	/// <summary>
	/// Implements the same interface as the Scene3DViewer, but has a separate code path for image generation.
	/// Use InitializeResultPresenter instead of SetConnectionData.
	/// </summary>
	/// <param name="viewport">The viewport interface</param>
	/// <param name="settingsColors">Material colors, typically from settings</param>
	/// <param name="scene3dSetup">User settings, typically from settings</param>
	void InitializeViewport(IViewport viewport, Colors settingsColors, Scene3d scene3dSetup);

	/// <summary>
	/// Implements the same interface as the Scene3DViewer, but has a separate code path for image generation. 
	/// </summary>
	/// <param name="analysisModel">The connection model</param>
	/// <param name="resultsData">The results of the connection</param>
	void InitializeResultPresenter(IAnalysisModel analysisModel, IResultsData resultsData);
}
