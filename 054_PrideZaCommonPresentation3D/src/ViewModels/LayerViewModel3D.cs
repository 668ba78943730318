using PrideZa.Diagnostics.Core;

namespace PrideZa.Common.Presentation3D.ViewModels;

/// <summary>
/// A named layer of a scene. Objects point at their layer; hiding the layer hides all of them.
/// </summary>
public class LayerViewModel3D : NotifyWithTracingBase
{
    private string _name = string.Empty;
    private bool _visible = true;

    public LayerViewModel3D(Guid id, IIdeaStructuredLogger logger) : base(logger)
    {
        Id = id;
    }

    public Guid Id { get; }

    /// <summary>Name the scene and the renderers know the layer by.</summary>
    public string Name
    {
        get => _name;
        set => SetProperty(ref _name, value);
    }

    /// <summary>Whether the objects on the layer are shown.</summary>
    public bool Visible
    {
        get => _visible;
        set => SetProperty(ref _visible, value);
    }

    public override string ToString() => Name;
}
