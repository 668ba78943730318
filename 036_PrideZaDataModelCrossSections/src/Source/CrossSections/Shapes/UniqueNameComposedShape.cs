using PrideZa.DataModel.CrossSections.Shapes;

namespace PrideZa.DataModel.Source.CrossSections.Shapes;

/// <summary>
/// A shape composed of a library shape named SubshapeUniqueName.
/// </summary>
public abstract record UniqueNameComposedShape : ShapeBase
{
    public string SubshapeUniqueName { get; init; }
}
