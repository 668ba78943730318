using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.Source.Materials.Welding;

namespace PrideZa.DataModel.Source.CrossSections.Shapes.SteelWelded;

/// <summary>
/// An I with flanges of their own sizes, welded from plates.
/// </summary>
public record SteelWeldedAsymI : ShapeBase
{
    public double WebHeight { get; init; }

    public double WebThickness { get; init; }

    public double TopFlangeWidth { get; init; }

    public double TopFlangeThickness { get; init; }

    public double BottomFlangeWidth { get; init; }

    public double BottomFlangeThickness { get; init; }

    /// <summary>
    /// Welds go through the base's reference store rather than a field, so null means no weld was
    /// given.
    /// </summary>
    [Aggregate]
    public WeldData? TopFlangeWeld
    {
        get => GetRefNullable<WeldData>();
        init => SetRef(value);
    }

    [Aggregate]
    public WeldData? BottomFlangeWeld
    {
        get => GetRefNullable<WeldData>();
        init => SetRef(value);
    }
}
