using System.Threading.Tasks;
using System.Windows.Input;
using devDept.Eyeshot;
using PrideZa.Common.EyeshotRenderer.Core;
using PrideZa.Common.EyeshotRenderer.Core.Diagnostics;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Presentation3D.ViewModels.Settings;
using PrideZa.Mvvm.Command;

namespace PrideZa.Common.EyeshotRenderer;

/// <summary>
/// A scene controller over one <see cref="IdeaDesign"/>: it owns the design control, applies the presentation
/// settings to it and asks for a new frame when a setting changes. A derived controller builds its managers in
/// <see cref="CreateManagers"/> (called from its own constructor, once its fields are set) and releases them in
/// <see cref="DisposeManagersAsync"/>, then the scene control in <see cref="DisposeSceneControl"/>.
/// </summary>
public abstract class EyeshotSceneControllerBase<T> : EyeshotBase<T>
	where T : SceneViewModel3DBase
{
	private readonly IdeaDesign design = new();

	protected EyeshotSceneControllerBase(PresentationSettingsViewModel presentationSettings, IEyeshotSceneControllerLogger logger)
		: base(presentationSettings, logger)
	{
		HomeCommand = new DelegateCommandWithTracing(GoHome, "Home view", logger);
	}

	public override IIdeaDesign Model => design;

	public override ICommand HomeCommand { get; }

	/// <summary>The cursor last asked for; the host element shows it over the control.</summary>
	public CursorTypes Cursor { get; private set; }

	public override object GetSceneControl() => design;

	public override void SetCursor(CursorTypes cursorType) => Cursor = cursorType;

	/// <summary>Sets the mouse bindings of the design: rotation with the middle button, pan with Shift and the middle button.</summary>
	public override void InitializeRenderer()
	{
		design.ConfigureRotate(rotationType.Trackball, MouseButton.Middle, ModifierKey.None);
		design.ConfigurePan(MouseButton.Middle, ModifierKey.LeftShift);
		design.ActionMode = actionType.None;
	}

	/// <summary>Applies the background and camera settings to the design and asks for a frame.</summary>
	public override void InitializeRenderSettings()
	{
		ApplyBackground();
		ApplyCamera();
		RequestFrame();
	}

	/// <summary>Builds the managers of the scene; the derived constructor calls it.</summary>
	protected abstract void CreateManagers();

	/// <summary>Releases the managers built by <see cref="CreateManagers"/>.</summary>
	protected abstract Task DisposeManagersAsync();

	/// <summary>Releases the entities and blocks of the design control.</summary>
	protected void DisposeSceneControl()
	{
		foreach (devDept.Eyeshot.Entities.Entity entity in design.Entities)
		{
			entity.Dispose();
		}

		design.Entities.Clear();
		design.Blocks.Clear();
		design.ControlReady = false;
	}

	protected override void OnBackgroundSettingsChanged()
	{
		ApplyBackground();
		RequestFrame();
	}

	protected override void OnCameraSettingsChanged(string propertyName)
	{
		ApplyCamera();
		RequestFrame();
	}

	protected override void OnDebugSettingsChanged() => RequestFrame();

	protected override void OnPresentationSettingsChanged() => RequestFrame();

	protected override void OnSelectionSettingsChanged() => RequestFrame();

	protected override void OnPaletteSettingsChanged() => RequestFrame();

	protected override void OnHiddenLinesSettingsChanged() => RequestFrame();

	protected override void OnWireframeSettingsChanged() => RequestFrame();

	protected override void OnRenderedSettingsChanged() => RequestFrame();

	protected override void OnShadedSettingsChanged() => RequestFrame();

	private void GoHome()
	{
		design.SetView(viewType.Isometric);
		ZoomToFit();
	}

	/// <summary>A solid or gradient background is captured in its top colour; none leaves white.</summary>
	private void ApplyBackground()
	{
		BackgroundSettings background = PresentationSettings.Background;
		design.BackgroundColor = background.BackgroundStyle == BackgroundStyle.None ? System.Drawing.Color.White : background.TopColor;
	}

	private void ApplyCamera()
	{
		design.ActiveViewport.Camera.ProjectionMode = PresentationSettings.Camera.ProjectionType == ProjectionType.Perspective
			? projectionType.Perspective
			: projectionType.Orthographic;
	}

	/// <summary>Before the managers exist (during construction) there is nothing to ask.</summary>
	private void RequestFrame() => ScreenUpdateManager?.RequestRender();
}
