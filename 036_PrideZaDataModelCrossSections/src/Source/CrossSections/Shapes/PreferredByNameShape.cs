using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.CrossSections.Shapes;

namespace PrideZa.DataModel.Source.CrossSections.Shapes;

/// <summary>
/// A shape named by the name the source prefers; where the library has no such name,
/// FallbackCrossSection is used instead.
/// </summary>
public record PreferredByNameShape : ShapeBase
{
    public string PreferredByName { get; init; }

    public bool MirrorY { get; init; }

    public bool MirrorZ { get; init; }

    [Aggregate]
    public ShapeBase? FallbackCrossSection
    {
        get => GetRefNullable<ShapeBase>();
        init => SetRef(value);
    }
}
