using PrideZa.Common.EyeshotRenderer.Core.Interactivity;
using PrideZa.Common.EyeshotRenderer.Core.Labels;
using PrideZa.Common.EyeshotRenderer.Core.LOD;
using PrideZa.Common.EyeshotRenderer.Core.Updates;
using PrideZa.Common.Presentation3D.Interactivity;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Presentation3D.ViewModels.Settings;
using PrideZa.Common.Presentation3D.ViewModels.Toolbar;

namespace PrideZa.Common.EyeshotRenderer.Core;

/// <summary>
/// What a 3D scene view offers its renderers and hosts: the Eyeshot model, the managers of updates, renderers,
/// layers, labels, level of detail and interactions, the presentation settings and the scene commands.
/// </summary>
public interface ISceneController
{
	IIdeaDesign Model { get; }

	SceneViewModel3DBase Scene { get; }

	IRendererFactory RendererFactory { get; }

	PresentationSettingsViewModel PresentationSettings { get; }

	ILabel2DFactory LabelFactory { get; }

	System.Windows.Input.ICommand ZoomFitCommand { get; }

	System.Windows.Input.ICommand SelectAllCommand { get; }

	System.Windows.Input.ICommand HomeCommand { get; }

	IScreenUpdateManager ScreenUpdateManager { get; }

	ISceneUpdateManager SceneUpdateManager { get; }

	SceneToolbarViewModel Toolbar { get; }

	IRendererManager RendererManager { get; }

	ILevelOfDetailManager LevelOfDetailManager { get; }

	ILayerManager LayerManager { get; }

	IUserInteractionsManager UserInteractionsManager { get; }

	IIsolationHandler EntityIsolationHandler { get; }

	ILabel3DManager Label3DManager { get; }

	Task SetScene(SceneViewModel3DBase scene);

	void ZoomToFit();

	void ZoomToFit(IReadOnlyCollection<Guid> viewModelIds, int marginPixels = 0);

	object GetSceneControl();

	void SetCursor(CursorTypes cursorType);

	void InitializeRenderer();

	/// <summary>Applies the presentation settings to the scene control (hosts call it once the control is sized).</summary>
	void InitializeRenderSettings();

	/// <summary>Raised after the scene control has been rebuilt, so hosts re-apply what they set on it.</summary>
	event Action SceneControlRebuilt;

	SceneUpdateTransaction CreateUpdateTransaction();
}

/// <summary>Cursor shapes a scene controller can show over its control.</summary>
public enum CursorTypes
{
	Default,
}
