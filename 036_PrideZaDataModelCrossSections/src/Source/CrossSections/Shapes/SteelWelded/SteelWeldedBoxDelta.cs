/*
 * Holds the dimensions of a welded box of two flanges and two webs with a single Height.
 * SourceCrossSectionShape.Drawable copies all ten values, MirrorY included, into the data-model
 * SteelWeldedBoxDelta and leaves the four welds out, so the welds never reach the drawable shape.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.Source.Materials.Welding;

namespace PrideZa.DataModel.Source.CrossSections.Shapes.SteelWelded;

/// <summary>
/// A box of two flanges and two webs, WebDistance apart, Height high overall.
/// </summary>
public record SteelWeldedBoxDelta : ShapeBase
{
    public double UpperFlangeWidth { get; init; }

    public double UpperFlangeThickness { get; init; }

    public double BottomFlangeWidth { get; init; }

    public double BottomFlangeThickness { get; init; }

    public double Height { get; init; }

    public double WebThickness { get; init; }

    public double WebDistance { get; init; }

    public double Overlap { get; init; }

    /// <summary>
    /// Copied to the data-model shape as a plain int, with no check of its range at this point.
    /// </summary>
    public int WebAlignment { get; init; }

    public bool MirrorY { get; init; }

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
