/*
 * Connects one SceneView and the ViewModelScene owning it to the toolbar, which reads LeftButton
 * and ViewType and writes back through SetLeftButton and SetViewType. The left button mode is held
 * by the scene, so every toolbar built on that scene sees the same value and is notified through
 * LeftButtonChanged. The view type is held by each viewmodel of the view. Scene and viewmodel
 * changes are re-raised as PropertyChanged for LeftButton and ViewType, and Dispose must run to
 * drop those subscriptions.
 */
using PrideZa.Common.Presentation3D.Interactivity;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Presentation3D.ViewModels.Settings;
using PrideZa.Common.Presentation3D.ViewModels.Toolbar;
using PrideZa.Common.Renderer.Core;
using PrideZa.Diagnostics.Core;
using PrideZa.Mvvm.Command;
using System.ComponentModel;
using System.Windows.Input;

namespace PrideZa.ModelCoordinator.Renderer;

/// <summary>
/// A handle to change the display settings of a <see cref="SceneView"/>.
/// </summary>
public sealed class SceneViewToolbar : ISceneToolbarTarget, IDisposable
{
    private readonly ViewModelScene _scene;
    private readonly SceneView _view;

    /// <param name="scene">The scene being owned, which also owns the <paramref name="view"/>.</param>
    /// <param name="view">The view being handled.</param>
    /// <param name="camera">The camera settings this toolbar reads from and writes to.</param>
    /// <param name="isolation">The <see cref="IIsolationHandler"/>s of the <paramref name="view"/>,
    ///  in matching order.</param>
    /// <param name="logger">The logger.</param>
    public SceneViewToolbar(
        ViewModelScene scene, 
        SceneView view, 
        CameraSettings camera, 
        IReadOnlyList<IIsolationHandler> isolation, 
        IIdeaStructuredLogger logger)
    {
        _scene = scene;
        _view = view;
        // Each command is built from one command per isolation handler, in the order the handlers
        // were given.
        Isolate = new CommandsAsOne([.. isolation.Select(handler => handler.IsolateCommand)]);
        Hide = new CommandsAsOne([.. isolation.Select(handler => handler.HideCommand)]);
        ResetVisibility = new CommandsAsOne([.. isolation.Select(handler => handler.ResetVisibilityCommand)]);

        // The strings are the labels passed to the tracing command along with the logger.
        ZoomFit = new DelegateCommandWithTracing(view.ZoomFit, "Zoom Fit", logger);
        Home = new DelegateCommandWithTracing(view.Home, "Reset Camera", logger);

        // Dispose removes this handler and the ones below; until then the scene and the viewmodels
        // hold references to this toolbar.
        scene.LeftButtonChanged += OnLeftButtonChanged;
        foreach (SceneViewModel3DBase model in view.ViewModels)
        {
            model.PropertyChanged += OnModelPropertyChanged;
        }

        // Created after every command is assigned, so anything it reads from this while being
        // constructed is already set.
        Toolbar = new SceneToolbarViewModel(this, camera, [], logger);
    }

    /// <inheritdoc />
    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// The chrome of the scene caption.
    /// </summary>
    public SceneToolbarViewModel Toolbar { get; }

    /// <inheritdoc />
    public DefaultInteractionActivity? LeftButton
        => ActivityOf(_scene.LeftButton);

    /// <inheritdoc />
    public SceneViewType? ViewType
        => _view.ViewModels.Select(model => model.ViewType).Distinct().Count() is 1
            ? _view.ViewModels[0].ViewType
            : null;

    /// <inheritdoc />
    public ICommand Isolate { get; }

    /// <inheritdoc />
    public ICommand Hide { get; }

    /// <inheritdoc />
    public ICommand ResetVisibility { get; }

    /// <inheritdoc />
    public ICommand ZoomFit { get; }

    /// <inheritdoc />
    public ICommand Home { get; }

    /// <summary>
    /// Converts the engine's left button mode to the toolbar's activity.
    /// </summary>
    public static DefaultInteractionActivity ActivityOf(LeftButtonMode mode)
        => mode switch
        {
            LeftButtonMode.Selection => DefaultInteractionActivity.Selection,
            LeftButtonMode.Pan => DefaultInteractionActivity.Pan,
            LeftButtonMode.Rotate => DefaultInteractionActivity.Rotate,
            LeftButtonMode.Zoom => DefaultInteractionActivity.Zoom,
            _ => DefaultInteractionActivity.None
        };

    /// <inheritdoc />
    public void SetLeftButton(DefaultInteractionActivity mode)
        => _scene.LeftButton = mode switch
        {
            DefaultInteractionActivity.Selection => LeftButtonMode.Selection,
            DefaultInteractionActivity.Pan => LeftButtonMode.Pan,
            DefaultInteractionActivity.Rotate => LeftButtonMode.Rotate,
            DefaultInteractionActivity.Zoom => LeftButtonMode.Zoom,
            _ => LeftButtonMode.None
        };

    /// <inheritdoc />
    public void SetViewType(SceneViewType viewType)
    {
        // Writing the same value to every viewmodel makes ViewType report it; with two models left
        // at different types, ViewType would be null.
        foreach (SceneViewModel3DBase model in _view.ViewModels)
        {
            model.ViewType = viewType;
        }
    }

    /// <inheritdoc />
    public void Dispose()
    {
        _scene.LeftButtonChanged -= OnLeftButtonChanged;
        // Iterates the same ViewModels list as the constructor, so each subscription made there is
        // removed.
        foreach (SceneViewModel3DBase model in _view.ViewModels)
        {
            model.PropertyChanged -= OnModelPropertyChanged;
        }
    }

    /// <summary>
    /// Carries no value; listeners re-read LeftButton, which maps the scene's mode through
    /// ActivityOf, so an unknown mode shows as None.
    /// </summary>
    private void OnLeftButtonChanged()
        => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(LeftButton)));

    private void OnModelPropertyChanged(object? sender, PropertyChangedEventArgs args)
    {
        // Only ViewType changes are forwarded; any other property of a viewmodel is ignored.
        if (args.PropertyName == nameof(SceneViewModel3DBase.ViewType))
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ViewType)));
        }
    }
}
