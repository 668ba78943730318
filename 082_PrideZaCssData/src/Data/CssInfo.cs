using PrideZa.CssData.Shapes;

namespace PrideZa.CssData.Data;

/// <summary>
/// A cross-section in memory: its shape, the materials in its slots, its user name, the library
/// element it was taken from (Parent) and its rotation. This base form is a parametric section.
/// </summary>
public class CssInfo
{
    public CssInfo(ICssShape shape, IReadOnlyList<MaterialSlot> materialSlots, string? name, CssRef? parentRef, double rotation = 0)
    {
        Shape = shape;
        MaterialSlots = materialSlots;
        Name = name;
        Parent = parentRef;
        Rotation = rotation;
    }

    public ICssShape Shape { get; }
    public IReadOnlyList<MaterialSlot> MaterialSlots { get; }
    public string? Name { get; }
    public CssRef? Parent { get; }
    public double Rotation { get; }
}

/// <summary>A cross-section composed of a sub-section (Component), such as a box of two I sections.</summary>
public class CssInfoComposed : CssInfo
{
    public CssInfoComposed(ICssShape shape, IReadOnlyList<MaterialSlot> materialSlots, string? name, CssRef? parentRef, CssRef? componentRef, double rotation = 0)
        : base(shape, materialSlots, name, parentRef, rotation)
    {
        Component = componentRef;
    }

    public CssRef? Component { get; }
}

/// <summary>A general cross-section; its slots are one per part.</summary>
public class CssInfoGeneral : CssInfo
{
    public CssInfoGeneral(ShapeSteelGcss shape, IReadOnlyList<MaterialSlot> materialSlots, string? name, CssRef? parentRef, double rotation = 0)
        : base(shape, materialSlots, name, parentRef, rotation)
    {
    }
}
