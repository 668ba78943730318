using PrideZa.Diagnostics.Core;

namespace PrideZa.Common.Presentation3D.ViewModels;

/// <summary>
/// Base of a 3D scene: its objects, its layers (the default layer first), the selection and the view state a
/// renderer follows. Adding and removing objects and layers is announced by events, so a renderer attached to
/// the scene creates and drops what it draws.
/// </summary>
public abstract class SceneViewModel3DBase : NotifyWithTracingBase, ISceneViewModel3D
{
    /// <summary>Name of the layer every scene starts with.</summary>
    public const string DefaultLayerName = "Default";

    private readonly object _lock = new();
    private readonly List<ViewModel3DBase> _models = new();
    private readonly Dictionary<Guid, ViewModel3DBase> _modelsById = new();
    private readonly List<LayerViewModel3D> _layers = new();

    private DefaultInteractionActivity _defaultActivity;
    private SceneViewType _viewType;
    private bool _isPickingMode;
    private bool _isDisabled;
    private bool _showEdgesInFlat;
    private bool _offsetFacesBehindEdges;
    private Func<ViewModel3DBase, bool> _selectionFilterMethod;
    private Func<IEnumerable<ViewModel3DBase>, IEnumerable<ViewModel3DBase>, IEnumerable<ViewModel3DBase>> _postSelectionFilterMethod;

    protected SceneViewModel3DBase(IIdeaStructuredLogger logger) : base(logger)
    {
        DefaultLayer = new LayerViewModel3D(Guid.NewGuid(), logger) { Name = DefaultLayerName };
        AddLayer(DefaultLayer);
        Selection = new SelectionViewModel(logger);
    }

    public event EntitiesAddedEventHandler? EntitiesAdded;

    public event EntitiesRemovedEventHandler? EntitiesRemoved;

    public event LayerAddedEventHandler? LayerAdded;

    public event LayerRemovedEventHandler? LayerRemoved;

    public event LayerVisibilityChangedEventHandler? LayerVisibilityChanged;

    /// <summary>Raised when a view type is picked through <see cref="PickViewType"/>.</summary>
    public event ViewTypePickedEventHandler? ViewTypePicked;

    public LayerViewModel3D DefaultLayer { get; }

    public IReadOnlyCollection<LayerViewModel3D> Layers
    {
        get
        {
            lock (_lock)
            {
                return _layers.ToArray();
            }
        }
    }

    public IReadOnlyCollection<ViewModel3DBase> Models
    {
        get
        {
            lock (_lock)
            {
                return _models.ToArray();
            }
        }
    }

    public SelectionViewModel Selection { get; }

    public DefaultInteractionActivity DefaultActivity
    {
        get => _defaultActivity;
        set => SetProperty(ref _defaultActivity, value);
    }

    public SceneViewType ViewType
    {
        get => _viewType;
        set => SetProperty(ref _viewType, value);
    }

    public bool IsPickingMode
    {
        get => _isPickingMode;
        set => SetProperty(ref _isPickingMode, value);
    }

    public bool IsDisabled
    {
        get => _isDisabled;
        set => SetProperty(ref _isDisabled, value);
    }

    public bool ShowEdgesInFlat
    {
        get => _showEdgesInFlat;
        set => SetProperty(ref _showEdgesInFlat, value);
    }

    public bool OffsetFacesBehindEdges
    {
        get => _offsetFacesBehindEdges;
        set => SetProperty(ref _offsetFacesBehindEdges, value);
    }

    /// <summary>Which objects picking may select; null lets every selectable object through.</summary>
    public Func<ViewModel3DBase, bool> SelectionFilterMethod
    {
        get => _selectionFilterMethod;
        set => SetProperty(ref _selectionFilterMethod, value);
    }

    /// <summary>
    /// Turns what was picked into what is selected, given the current selection (current, picked); null takes
    /// the picked objects as they are.
    /// </summary>
    public Func<IEnumerable<ViewModel3DBase>, IEnumerable<ViewModel3DBase>, IEnumerable<ViewModel3DBase>> PostSelectionFilterMethod
    {
        get => _postSelectionFilterMethod;
        set => SetProperty(ref _postSelectionFilterMethod, value);
    }

    /// <summary>Sets the view type as the user picked it, and tells <see cref="ViewTypePicked"/>.</summary>
    public void PickViewType(SceneViewType viewType)
    {
        ViewType = viewType;
        ViewTypePicked?.Invoke(this);
    }

    public void AddViewModelEntity(ViewModel3DBase entity, bool notifyAdded = true)
        => AddViewModelEntities(new[] { entity }, notifyAdded);

    /// <summary>Objects already in the scene (by identifier) are not added again.</summary>
    public void AddViewModelEntities(IReadOnlyList<ViewModel3DBase> entities, bool notifyAdded = true)
    {
        var added = new List<ViewModel3DBase>(entities.Count);
        lock (_lock)
        {
            foreach (var entity in entities)
            {
                if (entity != null && _modelsById.TryAdd(entity.UniqueIdentifier, entity))
                {
                    _models.Add(entity);
                    added.Add(entity);
                }
            }
        }

        if (added.Count > 0)
        {
            RaisePropertyChanged(nameof(Models));
            if (notifyAdded)
            {
                EntitiesAdded?.Invoke(this, added);
            }
        }
    }

    public void RemoveViewModelEntity(ViewModel3DBase entity, bool notifyRemoved = true)
        => RemoveViewModelEntities(new[] { entity }, notifyRemoved);

    /// <summary>Objects that are not in the scene are skipped; removed objects leave the selection.</summary>
    public void RemoveViewModelEntities(IReadOnlyList<ViewModel3DBase> entities, bool notifyRemoved = true)
    {
        var removed = new List<ViewModel3DBase>(entities.Count);
        lock (_lock)
        {
            foreach (var entity in entities)
            {
                if (entity != null && _modelsById.Remove(entity.UniqueIdentifier))
                {
                    _models.Remove(entity);
                    removed.Add(entity);
                }
            }
        }

        if (removed.Count > 0)
        {
            Selection.Remove(removed);
            RaisePropertyChanged(nameof(Models));
            if (notifyRemoved)
            {
                EntitiesRemoved?.Invoke(this, removed);
            }
        }
    }

    /// <summary>The object with the identifier, or null when the scene holds none.</summary>
    public ViewModel3DBase GetModel(Guid identifier)
    {
        lock (_lock)
        {
            return _modelsById.GetValueOrDefault(identifier);
        }
    }

    /// <summary>False when the scene already has a layer of that name.</summary>
    public bool TryAddLayer(LayerViewModel3D layer)
    {
        ArgumentNullException.ThrowIfNull(layer);
        if (!AddLayer(layer))
        {
            return false;
        }

        RaisePropertyChanged(nameof(Layers));
        LayerAdded?.Invoke(this, layer);
        return true;
    }

    /// <summary>
    /// Removes the layer of that name; the default layer stays. Objects still on the removed layer move to the
    /// default layer.
    /// </summary>
    public void RemoveLayer(string layerName)
    {
        LayerViewModel3D? layer;
        ViewModel3DBase[] orphans;
        lock (_lock)
        {
            layer = _layers.FirstOrDefault(l => l.Name == layerName);
            if (layer == null || ReferenceEquals(layer, DefaultLayer))
            {
                return;
            }

            _layers.Remove(layer);
            orphans = _models.Where(model => ReferenceEquals(model.Layer, layer)).ToArray();
        }

        layer.PropertyChanged -= OnLayerPropertyChanged;
        foreach (var model in orphans)
        {
            model.Layer = DefaultLayer;
        }

        RaisePropertyChanged(nameof(Layers));
        LayerRemoved?.Invoke(this, layer);
    }

    private bool AddLayer(LayerViewModel3D layer)
    {
        lock (_lock)
        {
            if (_layers.Any(l => ReferenceEquals(l, layer) || l.Name == layer.Name))
            {
                return false;
            }

            _layers.Add(layer);
        }

        layer.PropertyChanged += OnLayerPropertyChanged;
        return true;
    }

    private void OnLayerPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (sender is LayerViewModel3D layer && (e.PropertyName == nameof(LayerViewModel3D.Visible) || string.IsNullOrEmpty(e.PropertyName)))
        {
            LayerVisibilityChanged?.Invoke(this, layer);
        }
    }
}
