using System.ComponentModel;
using PrideZa.Common.Presentation3D.Interactivity;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Presentation3D.ViewModels.Settings;
using PrideZa.Common.Renderer.Adapter;
using PrideZa.Common.Renderer.Core;
using PrideZa.Geometry;
using PrideZa.ModelCoordinator.Presentation3D.Scenes;

namespace PrideZa.ModelCoordinator.Renderer;

/// <summary>
/// A set of scene viewmodels shown in one engine scene.
/// <para>
/// It owns:
/// </para>
/// <list type="bullet">
/// <item>the engine's flat scene,</item>
/// <item>the serial work queue,</item>
/// <item>the engine views, their viewmodels and their renderers, and</item>
/// <item>the camera resetting.</item>
/// </list>
/// </summary>
public abstract class ViewModelScene : IAsyncDisposable
{
    private readonly CameraSettings _camera;
    private readonly PaletteSettingViewModel _palette;
    private readonly BackgroundSettings _background;
    private readonly RendererManager[] _renderers;
    private readonly Dictionary<SceneViewModel3DBase, IsolationHandler> _isolation;

    /// <summary>
    /// Starts at the enum's default value, and no LeftButtonChanged is raised for it.
    /// </summary>
    private LeftButtonMode _leftButton;

    /// <summary>
    /// The start position of the camera.
    /// </summary>
    internal static readonly CameraState Start = new(new Point3D(0, 0, 0), 50.0f, -0.8f, 0.45f, MathF.PI / 4);

    /// <param name="engine">The shared engine.</param>
    /// <param name="changes">The model change list, shared among every scene.</param>
    /// <param name="presentation">The presentation settings being reflected.</param>
    /// <param name="selection">The selection service.</param>
    /// <param name="logger">The logger.</param>
    /// <param name="viewModels">The viewmodels being shown, each with its isolation handler.</param>
    /// <param name="views">The category filter and the viewmodels of each view.</param>
    /// <param name="create">Creates the renderer of one renderable viewmodel.</param>
    protected ViewModelScene(
        Engine engine,
        ChangeList changes,
        PresentationSettingsViewModel presentation,
        ISceneSelection selection,
        ICustomRendererLogger logger,
        IReadOnlyList<(SceneViewModel3DBase viewModel, IsolationHandler handler)> viewModels,
        IReadOnlyList<(CategoryMask categories, SceneViewModel3DBase[] models)> views,
        Func<ViewModel3DBase, AdapterContext, ChangeList, IRenderer?> create)
    {
        _camera = presentation.Camera;
        _palette = presentation.PaletteSettings;
        _background = presentation.Background;

        Scene scene = new();
        // The queue is created first because the context, the views and the camera reset are all
        // built on it.
        Queue = new SceneWorkQueue(scene, QueueBatches.Default);
        Queue.Failed += logger.SceneWorkFailed;
        AdapterContext context = new(engine, Queue, presentation);

        // Engine cameras start from Start with the configured projection, while each SceneView
        // receives Start itself.
        CameraState start = Start with { Projection = ProjectionOf(_camera) };
        // One SceneView per entry of views, all on the same flat scene and differing in their
        // category filter and models.
        Views = [.. views.Select(view => new SceneView(
            new View(scene, new Camera(start))
                {
                    Filter = view.categories,
                    ViewCube = ViewOverlays.Cube,
                    ViewCubeHighlightColor = ColorVectors.Of(_palette.Highlight),
                    OriginAxes = OriginAxesOf(_camera),
                    Background = BackgroundOf(_background)
                },
            Start, context, view.models, selection, logger))];

        // One reset drives the cameras of every view of this scene.
        CameraReset = new CameraReset(Queue, [.. Views.Select(view => view.View)]);
        CameraReset.Ended += logger.CameraResetEnded;
        CameraReset.Dropped += logger.CameraResetDropped;

        // One manager per viewModels entry, matched by index in the loop below; each factory call
        // also gets the shared context and change list.
        _renderers = [.. viewModels.Select(_ => new RendererManager(model => create(model, context, changes)))];

        _isolation = [];
        // If a viewmodel appears twice, the dictionary keeps only the last handler given for it.
        for (int i = 0; i < viewModels.Count; i++)
        {
            _renderers[i].SetViewModel(viewModels[i].viewModel);
            viewModels[i].handler.SetViewModel(viewModels[i].viewModel);
            _isolation[viewModels[i].viewModel] = viewModels[i].handler;
        }

        // Subscribed last, after Views and CameraReset exist, because the handlers write to them;
        // undone first in DisposeAsync.
        _camera.PropertyChanged += OnCameraSettingsChanged;
        _palette.PropertyChanged += OnPaletteChanged;
        _background.PropertyChanged += OnBackgroundChanged;
    }

    /// <summary>
    /// The views on this scene, one per entry of the views given at construction.
    /// </summary>
    public IReadOnlyList<SceneView> Views { get; }

    /// <summary>
    /// The current left button mode of every view in <see cref="Views"/>.
    /// </summary>
    public LeftButtonMode LeftButton
    {
        get => _leftButton;
        set
        {
            // Assigning the current mode raises no event.
            if (_leftButton != value)
            {
                _leftButton = value;
                LeftButtonChanged?.Invoke();
            }
        }
    }

    /// <summary>
    /// Raised when <see cref="LeftButton"/> changes.
    /// </summary>
    public event Action? LeftButtonChanged;

    /// <summary>
    /// <c>true</c> when an edit is queued or running.
    /// </summary>
    public bool IsBusy => Queue.IsBusy;

    /// <summary>
    /// Raised when <see cref="IsBusy"/> changes.
    /// </summary>
    public event Action? BusyChanged
    {
        add => Queue.BusyChanged += value;
        remove => Queue.BusyChanged -= value;
    }

    /// <summary>
    /// The camera resetting.
    /// </summary>
    internal CameraReset CameraReset { get; }

    /// <summary>
    /// The isolation of <paramref name="view"/>, in its view models' order.
    /// </summary>
    /// <param name="view">The view whose isolation is read.</param>
    public IReadOnlyList<IIsolationHandler> IsolationOf(SceneView view)
        => [.. view.ViewModels.Select(model => _isolation[model])];

    /// <summary>
    /// The work queue the engine is edited through.
    /// </summary>
    internal SceneWorkQueue Queue { get; }

    /// <inheritdoc />
    public virtual async ValueTask DisposeAsync()
    {
        // Unsubscribed first so a settings change cannot reach views that are being disposed.
        _camera.PropertyChanged -= OnCameraSettingsChanged;
        _palette.PropertyChanged -= OnPaletteChanged;
        _background.PropertyChanged -= OnBackgroundChanged;

        // The queue is disposed last because the views and the camera reset were built on it.
        foreach (RendererManager manager in _renderers)
        {
            manager.SetViewModel(null);
        }

        foreach (SceneView view in Views)
        {
            view.Dispose();
        }

        CameraReset.Dispose();
        await Queue.DisposeAsync();
    }

    /// <summary>
    /// Every projection type other than Orthographic gives a perspective camera.
    /// </summary>
    private static CameraProjection ProjectionOf(CameraSettings camera)
        => camera.ProjectionType switch
        {
            ProjectionType.Orthographic => CameraProjection.Orthographic,
            _ => CameraProjection.Perspective
        };

    private static float OriginAxesOf(CameraSettings camera)
        => camera.ShowOrigin ? 36.0f : 0.0f;

    private static ViewBackground BackgroundOf(BackgroundSettings background)
        => new(ColorVectors.Of(background.TopColor), ColorVectors.Of(background.BottomColor));

    private void OnCameraSettingsChanged(object? sender, PropertyChangedEventArgs args)
    {
        // The projection is computed now and captured, so the deferred reset applies the value as
        // of this change.
        if (args.PropertyName == nameof(CameraSettings.ProjectionType))
        {
            CameraProjection projection = ProjectionOf(_camera);
            CameraReset.Request(state => state with { Projection = projection });
        }
        else if (args.PropertyName == nameof(CameraSettings.ShowOrigin))
        {
            foreach (SceneView view in Views)
            {
                view.View.OriginAxes = OriginAxesOf(_camera);
            }
        }
    }

    /// <summary>
    /// No property-name filter: any background change rebuilds the background of every view.
    /// </summary>
    private void OnBackgroundChanged(object? sender, PropertyChangedEventArgs args)
    {
        foreach (SceneView view in Views)
        {
            view.View.Background = BackgroundOf(_background);
        }
    }

    private void OnPaletteChanged(object? sender, PropertyChangedEventArgs args)
    {
        // Only the highlight colour is shown by the views, on the view cube.
        if (args.PropertyName == nameof(PaletteSettingViewModel.Highlight))
        {
            foreach (SceneView view in Views)
            {
                view.View.ViewCubeHighlightColor = ColorVectors.Of(_palette.Highlight);
            }
        }
    }
}
