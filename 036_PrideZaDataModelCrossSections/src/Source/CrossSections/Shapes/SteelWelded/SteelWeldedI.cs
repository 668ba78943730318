/*
 * Holds the dimensions of a doubly symmetric welded I; Drawable copies the four sizes without
 * welds, and the plate factory uses FlangeWidth and FlangeThickness for both flanges. WebHeight is
 * the clear height between the flanges, so flanges 10 thick and WebHeight 400 put the top flange
 * mid-line at 415.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.Source.Materials.Welding;

namespace PrideZa.DataModel.Source.CrossSections.Shapes.SteelWelded;

/// <summary>
/// A doubly symmetric I welded from plates; each weld is optional.
/// </summary>
public record SteelWeldedI : ShapeBase
{
    public double FlangeWidth { get; init; }

    public double FlangeThickness { get; init; }

    public double WebHeight { get; init; }

    public double WebThickness { get; init; }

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
