/*
 * Holds the dimensions of a welded box whose webs stand between the flanges; Drawable copies the
 * seven sizes without welds, and there is no mirror flag to carry. The plate factory centres all
 * plates on half the largest of the two flange widths and WebDistance + 2 × WebThickness. For
 * example, flanges 400 and 300, WebDistance 200 and webs 10 thick give a centre of 200, so the web
 * mid-lines sit at 95 and 305.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.Source.Materials.Welding;

namespace PrideZa.DataModel.Source.CrossSections.Shapes.SteelWelded;

/// <summary>
/// A box whose webs stand between the flanges, WebDistance apart.
/// </summary>
public record SteelWeldedBoxFlange : ShapeBase
{
    public double UpperFlangeWidth { get; init; }

    public double UpperFlangeThickness { get; init; }

    public double BottomFlangeWidth { get; init; }

    public double BottomFlangeThickness { get; init; }

    public double WebHeight { get; init; }

    public double WebThickness { get; init; }

    public double WebDistance { get; init; }

    [Aggregate]
    public WeldData? TopLeftWeld
    {
        get => GetRefNullable<WeldData>();
        init => SetRef(value);
    }

    [Aggregate]
    public WeldData? TopRightWeld
    {
        get => GetRefNullable<WeldData>();
        init => SetRef(value);
    }

    [Aggregate]
    public WeldData? BottomLeftWeld
    {
        get => GetRefNullable<WeldData>();
        init => SetRef(value);
    }

    [Aggregate]
    public WeldData? BottomRightWeld
    {
        get => GetRefNullable<WeldData>();
        init => SetRef(value);
    }
}
