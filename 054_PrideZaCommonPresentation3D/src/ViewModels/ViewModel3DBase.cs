using PrideZa.Diagnostics.Core;

namespace PrideZa.Common.Presentation3D.ViewModels;

/// <summary>
/// Base of every object shown in a 3D scene: its identity, layer, local coordinate system and the selection,
/// highlight, visibility and level-of-detail state the renderers draw it with.
/// </summary>
public abstract class ViewModel3DBase : NotifyWithTracingBase
{
    private LayerViewModel3D _layer;
    private CoordinateSystem _lcs = CoordinateSystem.Default;
    private bool _isSelected;
    private bool _isHighlighted;
    private bool _isHidden;
    private LevelOfDetail _levelOfDetail;
    private bool _isPicked;
    private ViewModel3DBase? _lod;

    protected ViewModel3DBase(ISceneViewModel3D scene, IIdeaStructuredLogger logger) : base(logger)
    {
        Scene = scene;
        // Objects start on the scene's default layer; callers move them with Layer.
        _layer = scene?.DefaultLayer;
    }

    /// <summary>The scene the object belongs to.</summary>
    public ISceneViewModel3D Scene { get; }

    /// <summary>The scene view model at the root of the object, by which views tell their scenes' objects apart.</summary>
    public SceneViewModel3DBase? Root => Scene as SceneViewModel3DBase;

    /// <summary>Identity of the object in its scene and in the renderers.</summary>
    public Guid UniqueIdentifier { get; init; } = Guid.NewGuid();

    public LayerViewModel3D Layer
    {
        get => _layer;
        set => SetProperty(ref _layer, value);
    }

    /// <summary>Local coordinate system the object's geometry is given in.</summary>
    public CoordinateSystem LCS
    {
        get => _lcs;
        set => SetProperty(ref _lcs, value ?? CoordinateSystem.Default);
    }

    public bool IsSelected
    {
        get => _isSelected;
        set
        {
            if (SetProperty(ref _isSelected, value))
            {
                OnSelectedChanged(value);
            }
        }
    }

    /// <summary>Lit while the pointer rests on the object.</summary>
    public bool IsHighlighted
    {
        get => _isHighlighted;
        set
        {
            if (SetProperty(ref _isHighlighted, value))
            {
                OnHighlightedChanged(value);
            }
        }
    }

    /// <summary>Hidden by the user (isolation, hide); the layer's visibility is separate.</summary>
    public bool IsHidden
    {
        get => _isHidden;
        set => SetProperty(ref _isHidden, value);
    }

    /// <summary>Shown when not hidden and its layer is visible.</summary>
    public bool IsVisible => !IsHidden && (Layer?.Visible ?? true);

    public LevelOfDetail LevelOfDetail
    {
        get => _levelOfDetail;
        set => SetProperty(ref _levelOfDetail, value);
    }

    /// <summary>
    /// The simplified stand-in drawn for the object at a lower level of detail, if it has one; renderers keep its
    /// selection in step with the object's.
    /// </summary>
    public ViewModel3DBase? LOD
    {
        get => _lod;
        set => SetProperty(ref _lod, value);
    }

    /// <summary>Picked while the scene collects objects in picking mode (<see cref="ISceneViewModel3D.IsPickingMode"/>).</summary>
    public bool IsPicked
    {
        get => _isPicked;
        set => SetProperty(ref _isPicked, value);
    }

    public virtual bool CanBeSelected => true;

    public virtual bool CanBeHighlighted => true;

    public virtual bool CanBePicked => true;

    /// <summary>Name of the object for descriptions and logs.</summary>
    public virtual string GetName() => GetType().Name;

    protected virtual void OnSelectedChanged(bool value)
    {
    }

    protected virtual void OnHighlightedChanged(bool value)
    {
    }

    public override string ToString() => GetName();
}
