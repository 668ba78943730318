/*
 * Routes keyboard, mouse and camera-move events from the 3D design model to an ordered list of
 * activity handlers. It also tracks the current interaction activity, the default activity taken
 * from the bound scene view model, the custom-activity callback and the context menu. The
 * constructor builds the handlers and subscribes to the model. SetViewModel then binds a scene: it
 * re-applies the default activity, passes the scene to the pick selection and to each handler, and
 * on each non-null scene tries to add the clipping planes. Selection set from code goes through
 * UpdateSelection, which reads modifier keys on the synchronization context before applying the
 * selection. Dispose removes the model and scene subscriptions made by the constructor and
 * SetViewModel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Input;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using PrideZa.Common.EyeshotRenderer.Core.Diagnostics;
using PrideZa.Common.EyeshotRenderer.Core.Entities;
using PrideZa.Common.EyeshotRenderer.Core.Interactivity.ActivityHandlers;
using PrideZa.Common.EyeshotRenderer.Core.Labels;
using PrideZa.Common.EyeshotRenderer.Core.Updates;
using PrideZa.Common.Presentation3D.Interactivity;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Presentation3D.ViewModels.ContextMenu;
using PrideZa.Common.Presentation3D.ViewModels.Settings;
using PrideZa.Diagnostics.Core;
using PrideZa.Geometry;
using PrideZa.NotificationBase.Vm;

namespace PrideZa.Common.EyeshotRenderer.Core.Interactivity;

public sealed class UserInteractionsManager : NotifyWithTracingBase, IUserInteractionsManager, INotifyPropertyChanged, IDisposable
{
    /// <summary>
    /// Holds the selection filter and post-filter and applies selections. It gets the current scene
    /// from SetViewModel, together with a flag that is false while a custom activity is active.
    /// </summary>
    private readonly PickSelection _pickSelection = new PickSelection();

    /// <summary>
    /// Handlers receive events in the order they are added in the constructor, so earlier handlers
    /// react before later ones for the same event.
    /// </summary>
    private readonly List<IActivityHandler> _activityHandlers = new List<IActivityHandler>();

    private SceneViewModel3DBase? _scene;

    private readonly IIdeaDesign _model;

    private readonly PresentationSettingsViewModel _presentationSettings;

    private readonly IUserInteractionsManagerLogger _logger;

    private readonly SynchronizationContext _synchronizationContext;

    /// <summary>
    /// True between camera move begin and end; while it is set, mouse-move events are not passed to
    /// the handlers.
    /// </summary>
    private bool _cameraMoving;

    /// <summary>
    /// Holds the enum default until ApplySceneDefaultActivity first runs, which happens in
    /// SetViewModel.
    /// </summary>
    private InteractionActivity _currentActivity;

    /// <summary>
    /// Translated into an InteractionActivity by GetDefaultInterationActivity and into the model's
    /// actionType by GetDefaultActionType.
    /// </summary>
    private DefaultInteractionActivity _defaultActivity;

    private IReadOnlyList<ContextMenuItemViewModel>? _contextMenu;
    /// <summary>
    /// Set by StartCustomActivity and cleared by FinishCustomActivity; SetViewModel also reads it
    /// when passing the scene to the pick selection.
    /// </summary>
    private bool _customCommandActive;
    private Action<CustomActivityResult>? _customActivityCallback;

    private readonly MeasureActivityHandler _measureHandler;
    private bool _isMeasuring;

    /// <summary>
    /// Defaults to the WPF keyboard state query; the internal setter allows another key source. It
    /// is called only inside the synchronization context callback in UpdateSelection.
    /// </summary>
    internal Func<Key, bool> IsKeyDown { get; set; } = Keyboard.IsKeyDown;

    public AreaSelectionViewModel AreaSelection { get; }


    public PolygonSelectionViewModel PolygonSelection { get; }


    public InteractionActivity CurrentActivity => _currentActivity;

    public bool CustomActivityActive => _customCommandActive;

    public bool IsMeasuring
    {
        get => _isMeasuring;
        set
        {
            // SetProperty returns true only when the value actually changes, so the measure
            // handler is notified only on real on/off transitions.
            if (SetProperty(ref _isMeasuring, value))
            {
                _measureHandler.OnMeasuringStateChanged(value);
            }
        }
    }

    public IReadOnlyList<ContextMenuItemViewModel>? ContextMenu
    {
        get => _contextMenu;
        // Only ShowContextMenu assigns this, so property-change notifications come from there.
        private set => SetProperty(ref _contextMenu, value);
    }

    public event ContextMenuEventHandler? OpenContextMenu;

    public event Action<ViewModel3DBase>? EntityDoubleClick;

    public event Action<KeyDownEventArgs>? KeyDown;

    public UserInteractionsManager(
        ISceneController sceneController,
        IIdeaDesign model,
        PresentationSettingsViewModel presentationSettings,
        IScreenUpdateManager screenUpdateManager,
        IUserInteractionsManagerLogger logger,
        ILabel2DFactory labelFactory,
        IEntityDescriptionProvider entityDescriptionProvider,
        IContextMenuProvider contextMenuProvider,
        SynchronizationContext synchronizationContext,
        Func<IUserInteractionsManager, IActivityHandler>? clickHandlerFactory = null,
        Func<IUserInteractionsManager, IActivityHandler>? highlightHandlerFactory = null,
        ISnapPointProvider? snapPointProvider = null,
        MeasurementLengthFormatter? measurementLengthFormatter = null) : base(logger)
    {
        AreaSelection = new AreaSelectionViewModel(logger);
        PolygonSelection = new PolygonSelectionViewModel(logger);
        _model = model;
        _presentationSettings = presentationSettings;
        _logger = logger;
        _synchronizationContext = synchronizationContext;

        // Registration order fixes dispatch order: area selection, click, double click, measure,
        // highlight, context menu, confirm, cancel.
        _activityHandlers.Add(new AreaSelectionActivityHandler(_model, this, screenUpdateManager, logger));
        // The factory receives this manager; if no factory is given, or it returns null, the
        // default click handler is used.
        _activityHandlers.Add(clickHandlerFactory?.Invoke(this) ?? new SelectionByClickActivityHandler(_model, this, screenUpdateManager));
        _activityHandlers.Add(new SelectionByDoubleClickActivityHandler(_model, this));

        // Kept in a field as well as in the handler list, so IsMeasuring can reach it directly.
        _measureHandler = new MeasureActivityHandler(_model, this, screenUpdateManager, logger, snapPointProvider, measurementLengthFormatter);
        _activityHandlers.Add(_measureHandler);

        _activityHandlers.Add(highlightHandlerFactory?.Invoke(this) ?? new HighlightEntityActionHandler(_model, labelFactory, this, screenUpdateManager, entityDescriptionProvider, logger));
        _activityHandlers.Add(new ContextMenuActivityHandler(sceneController, _model, contextMenuProvider, this));
        _activityHandlers.Add(new ConfirmActivityHandler(this));
        _activityHandlers.Add(new CancelSelectionActivityHandler(this));

        // Each subscription here is removed in Dispose.
        _model.IdeaKeyDown += OnKeyDown;
        _model.IdeaKeyUp += OnKeyUp;
        _model.IdeaMouseUp += OnMouseUp;
        _model.IdeaMouseDown += OnMouseDown;
        _model.IdeaMouseMove += OnMouseMoved;
        _model.IdeaMouseDoubleClick += OnMouseDoubleClick;
        _model.IdeaCameraMoveBegin += OnCameraMoveBegin;
        _model.IdeaCameraMoveEnd += OnCameraMoveEnd;
    }

    public void SetViewModel(SceneViewModel3DBase? scene)
    {
        using (_logger.StartActivity("3D Scene - Set ViewModel"))
        {
            // Detaches from the previous scene first, so its property changes stop reaching this
            // manager after the swap.
            if (_scene != null)
            {
                _scene.PropertyChanged -= ScenePropertyChanged;
            }

            _scene = scene;

            if (_scene != null)
            {
                _scene.PropertyChanged += ScenePropertyChanged;

                // Runs each time a non-null scene is set; the planes are added only when the scene
                // accepts the new layer.
                InitClippingPlanes();
            }

            // Also runs for a null scene, which resets the default to Highlight and the model
            // action mode to None.
            ApplySceneDefaultActivity();

            // The second argument is true only while no custom activity is active.
            _pickSelection.SetScene(scene, !_customCommandActive);

            ExecuteForEachHandler(h => h.SetScene(scene));

            _logger.ConfiguredViewModel();
        }
    }

    public void Init()
    {
        // Middle button with left Ctrl rotates in turntable mode; middle button alone pans.
        _model.ConfigureRotate(rotationType.Turntable, MouseButton.Middle, ModifierKey.LeftControl);
        _model.ConfigurePan(MouseButton.Middle, ModifierKey.None);
        _model.SelectionFilterMode = selectionFilterType.Entity;

        _logger.InitializedUserInteractionsManager();
    }

    public void ClearCurrentActivity()
    {
        // Resets to the activity mapped from the current default, e.g. a PAN default gives
        // InteractionActivity.Pan and Highlight gives NoActivity.
        _currentActivity = GetDefaultInterationActivity();
    }

    public void SetCurrentActivity(InteractionActivity currentActivity)
    {
        _currentActivity = currentActivity;
    }

    public void SetSelectionFilter(Func<ViewModel3DBase, bool> filter)
    {
        using (_logger.StartActivity("3D Scene - Changing Selection Filter"))
        {
            _pickSelection.SetFilter(filter);
        }
    }

    public void SetPostSelectionFilter(Func<IEnumerable<ViewModel3DBase>, IEnumerable<ViewModel3DBase>, IEnumerable<ViewModel3DBase>> filter)
    {
        using (_logger.StartActivity("3D Scene - Changing PostSelection Filter"))
        {
            _pickSelection.SetPostFilter(filter);
        }
    }
    
    
    public void ShowContextMenu(IEnumerable<ContextMenuItemViewModel> items, Point location)
    {
        // Copies the items so the sequence is enumerated only once, and the assigned list stays
        // fixed.
        var list = new List<ContextMenuItemViewModel>();

        foreach (var item in items)
        {
            list.Add(item);
        }

        // Assigned even when empty, which replaces any previous menu; the open event is raised
        // only when there is at least one item.
        ContextMenu = list;

        if (list.Count > 0)
        {
            OpenContextMenu?.Invoke(location);
        }
    }

    public void StartCustomActivity(Action<CustomActivityResult> callback)
    {
        // A second call replaces the stored callback without invoking the earlier one.
        _customActivityCallback = callback;
        _customCommandActive = true;
    }

    public void FinishCustomActivity(CustomActivityResult result)
    {
        // The callback runs before the flag clears, so CustomActivityActive is still true while it
        // executes. Without a prior start the callback is null and only the flag is reset.
        _customActivityCallback?.Invoke(result);
        _customCommandActive = false;
    }

    private void OnMouseMoved(MouseEventArgs e)
    {
        // Presses and moves inside the view cube are left to the model and are not passed to the
        // handlers; the other mouse handlers apply the same check.
        if (_model.ViewCubeContains(e.Location))
        {
            return;
        }

        // Mouse moves made while the camera is moving are dropped, not queued.
        if (!_cameraMoving)
        {
            using (_logger.StartActivity("3D Scene - MouseMove", true))
            {
                ExecuteForEachHandler(h => h.OnMouseMove(e));
            }
        }
    }

    private void OnMouseDown(MouseEventArgs e)
    {
        if (_model.ViewCubeContains(e.Location))
        {
            return;
        }

        using (_logger.StartActivity("3D Scene - OnMouseDown"))
        {
            ExecuteForEachHandler(h => h.OnMouseDown(e));
        }
    }

    private void OnMouseUp(MouseEventArgs e)
    {
        if (_model.ViewCubeContains(e.Location))
        {
            return;
        }

        using (_logger.StartActivity("3D Scene - OnMouseUp"))
        {
            ExecuteForEachHandler(h => h.OnMouseUp(e));
        }
    }

    private void OnMouseDoubleClick(MouseEventArgs e)
    {
        if (_model.ViewCubeContains(e.Location))
        {
            return;
        }

        ExecuteForEachHandler(h => h.OnMouseDoubleClick(e));
    }

    public void RaiseEntityDoubleClick(ViewModel3DBase viewModel)
    {
        EntityDoubleClick?.Invoke(viewModel);
    }

    private void OnKeyUp(KeyUpEventArgs e)
    {
        using (_logger.StartActivity("3D Scene - KeyUp"))
        {
            ExecuteForEachHandler(h => h.OnKeyUp(e));
        }
    }

    private void OnKeyDown(KeyDownEventArgs e)
    {
        using (_logger.StartActivity("3D Scene - KeyDown"))
        {
            // Handlers see the key first; external KeyDown subscribers are notified afterwards.
            ExecuteForEachHandler(h => h.OnKeyDown(e));

            KeyDown?.Invoke(e);
        }
    }

    public void SelectAllVisibleEntities()
    {
        // Passes every visible workspace entity in bulk mode, wrapped as SelectedItem.
        UpdateSelection(((IWorkspace)_model).Entities.Where(e => e.Visible).Select(x => new SelectedItem(x)), true);
    }

    public void SelectEntities(IEnumerable<SelectedItem> entities)
    {
        UpdateSelection(entities, false);
    }

    public void SelectEntitiesInBulk(IEnumerable<SelectedItem> entities)
    {
        UpdateSelection(entities, true);
    }

    private void UpdateSelection(IEnumerable<SelectedItem> entities, bool isBulk)
    {
        // With no scene bound nothing happens, and the model's current selection is not cleared
        // either.
        if (_scene != null)
        {
            // The model selection is cleared before the new selection is applied.
            _model.ClearSelection();

            bool shiftDown = false;
            bool controlDown = false;
            // Send runs the delegate synchronously on the context, so both flags are set before
            // they are read below, and the key state is queried on that context's thread.
            _synchronizationContext.Send((o) =>
            {
                shiftDown = IsKeyDown(Key.LeftShift);
                controlDown = IsKeyDown(Key.LeftCtrl);
            }, null);

            var selected = new List<ViewModel3DBase?>();
            // Items whose Item is not an IIdeaEntity become null entries; these are passed to
            // Apply as they are.
            selected.AddRange(entities.Select(item => (item.Item as IIdeaEntity)?.ViewModel));
            _pickSelection.Apply(selected, isBulk, shiftDown: shiftDown, controlDown: controlDown);
        }
    }


    private void OnCameraMoveBegin(object? sender, EventArgs e)
    {
        using (_logger.StartActivity("3D Scene - Camera Move Start", forceSampling: true))
        {
            // The flag is set before the handlers are notified, so mouse moves arriving during
            // their callbacks are already suppressed.
            _cameraMoving = true;
            ExecuteForEachHandler(h => h.OnCameraMoveBegin(e));

            _logger.CameraStartedToMove();
        }
    }

    private void OnCameraMoveEnd(object? sender, EventArgs e)
    {
        using (_logger.StartActivity("3D Scene - Camera Move Stop", forceSampling: true))
        {
            // Cleared before the handlers run, so mouse-move dispatch resumes as soon as they are
            // notified.
            _cameraMoving = false;
            ExecuteForEachHandler(h => h.OnCameraMoveEnd(e));

            _logger.CameraMovementStopped();
        }
    }

    private void ExecuteForEachHandler(Action<IActivityHandler> func)
    {
        foreach (IActivityHandler activityHandler in _activityHandlers)
        {
            func(activityHandler);
        }
    }

    private void ScenePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        using (_logger.StartActivity("3D Scene - Scene Property Changed"))
        {
            // A default-activity change is handled even when no scene is bound, and falls back to
            // Highlight.
            if (e.PropertyName == nameof(SceneViewModel3DBase.DefaultActivity))
            {
                ApplySceneDefaultActivity();
            }

            // The filter properties are read from the scene, so they are applied only while a
            // scene is bound.
            if (_scene != null)
            {
                if (e.PropertyName == nameof(SceneViewModel3DBase.SelectionFilterMethod))
                {
                    SetSelectionFilter(_scene.SelectionFilterMethod);
                }

                if (e.PropertyName == nameof(SceneViewModel3DBase.PostSelectionFilterMethod))
                {
                    SetPostSelectionFilter(_scene.PostSelectionFilterMethod);
                }
            }
        }
    }

    private void ApplySceneDefaultActivity()
    {
        // Compares against the old default before _defaultActivity changes, so only a current
        // activity still equal to the old default follows the new one. Example: default PAN with
        // current Pan, scene switches to ROTATE: current becomes Rotate. If current was Zoom, it
        // stays Zoom.
        var wasDefaultActivity = _currentActivity == GetDefaultInterationActivity();

        // A null scene falls back to Highlight, which matches no case in either mapping and gives
        // NoActivity and actionType.None.
        _defaultActivity = _scene?.DefaultActivity ?? DefaultInteractionActivity.Highlight;
        _model.ActionMode = GetDefaultActionType();

        if (wasDefaultActivity)
        {
            ClearCurrentActivity();
        }
    }

    private InteractionActivity GetDefaultInterationActivity()
    {
        InteractionActivity activity;
        // Highlight and any other value not listed map to NoActivity.
        switch (_defaultActivity)
        {
            case DefaultInteractionActivity.PAN:
                activity = InteractionActivity.Pan;
                break;
            case DefaultInteractionActivity.ROTATE:
                activity = InteractionActivity.Rotate;
                break;
            case DefaultInteractionActivity.ZOOM:
                activity = InteractionActivity.Zoom;
                break;
            case DefaultInteractionActivity.ZOOM_IN_REGION:
                activity = InteractionActivity.ZoomInRegion;
                break;
            default:
                activity = InteractionActivity.NoActivity;
                break;
        }

        return activity;
    }

    private actionType GetDefaultActionType()
    {
        actionType actionType;
        // Mirrors the InteractionActivity mapping for the model's action mode; ZOOM_IN_REGION maps
        // to ZoomWindow.
        switch (_defaultActivity)
        {
            case DefaultInteractionActivity.PAN:
                actionType = actionType.Pan;
                break;
            case DefaultInteractionActivity.ROTATE:
                actionType = actionType.Rotate;
                break;
            case DefaultInteractionActivity.ZOOM:
                actionType = actionType.Zoom;
                break;
            case DefaultInteractionActivity.ZOOM_IN_REGION:
                actionType = actionType.ZoomWindow;
                break;
            default:
                actionType = actionType.None;
                break;
        }

        return actionType;
    }

    /// <summary>
    /// Builds six clipping planes on a new layer, as three opposing pairs, each wired to the
    /// matching debug setting. The local Z axes of each pair point toward each other: X at -20 (+X)
    /// and 50 (-X); Z at -10 (+Z) and 100 (-Z); Y at -20 (+Y) and 50 (-Y).
    /// </summary>
    private void InitClippingPlanes()
    {
        if (_scene != null)
        {
            using var activity = _logger.StartActivity("3D Scene - Initializing Clipping Planes", forceSampling: true);
            // A new layer id is made on each call; if TryAddLayer returns false, no planes are
            // added.
            var layer = new LayerViewModel3D(Guid.NewGuid(), _logger) { Name = "ClippingPlanes" };
            if (_scene.TryAddLayer(layer))
            {
                // Plane ids 1 to 6 are paired with DebugSettings.ClippingPlane1 to ClippingPlane6,
                // and all are added to the layer created above.
                _scene.AddViewModelEntity(new ClippingPlaneViewModel3D(1, _presentationSettings.DebugSettings.ClippingPlane1, _scene, _logger)
                {
                    Layer = layer,
                    LCS = CoordinateSystem.Default with
                    {
                        Origin = new Point3D(-20.0, 0, 0),
                        AxisX = CoordinateSystem.DefaultAxisZ,
                        AxisY = CoordinateSystem.DefaultAxisY,
                        AxisZ = CoordinateSystem.DefaultAxisX
                    }
                }, true);

                _scene.AddViewModelEntity(new ClippingPlaneViewModel3D(2, _presentationSettings.DebugSettings.ClippingPlane2, _scene, _logger)
                {
                    Layer = layer,
                    LCS = CoordinateSystem.Default with
                    {
                        Origin = new Point3D(50.0, 0, 0),
                        AxisX = CoordinateSystem.DefaultAxisZ,
                        AxisY = CoordinateSystem.DefaultAxisY,
                        AxisZ = new Vector3D(-1, 0, 0)
                    }
                }, true);

                _scene.AddViewModelEntity(new ClippingPlaneViewModel3D(3, _presentationSettings.DebugSettings.ClippingPlane3, _scene, _logger)
                {
                    Layer = layer,
                    LCS = CoordinateSystem.Default with
                    {
                        Origin = new Point3D(0, 0, -10),
                        AxisX = CoordinateSystem.DefaultAxisX,
                        AxisY = CoordinateSystem.DefaultAxisY,
                        AxisZ = CoordinateSystem.DefaultAxisZ
                    }
                }, true);

                _scene.AddViewModelEntity(new ClippingPlaneViewModel3D(4, _presentationSettings.DebugSettings.ClippingPlane4, _scene, _logger)
                {
                    Layer = layer,
                    LCS = CoordinateSystem.Default with
                    {
                        Origin = new Point3D(0, 0, 100),
                        AxisX = CoordinateSystem.DefaultAxisY,
                        AxisY = CoordinateSystem.DefaultAxisX,
                        AxisZ = new Vector3D(0, 0, -1)
                    }
                }, true);

                _scene.AddViewModelEntity(new ClippingPlaneViewModel3D(5, _presentationSettings.DebugSettings.ClippingPlane5, _scene, _logger)
                {
                    Layer = layer,
                    LCS = CoordinateSystem.Default with
                    {
                        Origin = new Point3D(0, -20, 0),
                        AxisX = CoordinateSystem.DefaultAxisX,
                        AxisY = CoordinateSystem.DefaultAxisZ,
                        AxisZ = CoordinateSystem.DefaultAxisY
                    }
                }, true);

                _scene.AddViewModelEntity(new ClippingPlaneViewModel3D(6, _presentationSettings.DebugSettings.ClippingPlane6, _scene, _logger)
                {
                    Layer = layer,
                    LCS = CoordinateSystem.Default with
                    {
                        Origin = new Point3D(0, 50.0, 0),
                        AxisX = CoordinateSystem.DefaultAxisX,
                        AxisY = CoordinateSystem.DefaultAxisZ,
                        AxisZ = new Vector3D(0, -1, 0)
                    }
                }, true);
            }
        }
    }

    public void Dispose()
    {
        // Removes the scene subscription made in SetViewModel, then the model subscriptions made
        // in the constructor.
        if (_scene != null)
        {
            _scene.PropertyChanged -= ScenePropertyChanged;
        }

        _model.IdeaKeyDown -= OnKeyDown;
        _model.IdeaKeyUp -= OnKeyUp;
        _model.IdeaMouseUp -= OnMouseUp;
        _model.IdeaMouseDown -= OnMouseDown;
        _model.IdeaMouseMove -= OnMouseMoved;
        _model.IdeaMouseDoubleClick -= OnMouseDoubleClick;
        _model.IdeaCameraMoveBegin -= OnCameraMoveBegin;
        _model.IdeaCameraMoveEnd -= OnCameraMoveEnd;
    }
}
