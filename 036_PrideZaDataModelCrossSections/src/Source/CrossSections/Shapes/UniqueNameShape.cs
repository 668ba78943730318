using PrideZa.DataModel.CrossSections.Shapes;

namespace PrideZa.DataModel.Source.CrossSections.Shapes;

/// <summary>
/// A shape named only: UniqueName is its name in the library, CrossSectionType the kind of
/// section the source gave (such as "RolledI"). MirrorY and MirrorZ mirror it about its axes.
/// </summary>
public record UniqueNameShape : ShapeBase
{
    public string UniqueName { get; init; }

    public string CrossSectionType { get; init; }

    public bool MirrorY { get; init; }

    public bool MirrorZ { get; init; }
}
