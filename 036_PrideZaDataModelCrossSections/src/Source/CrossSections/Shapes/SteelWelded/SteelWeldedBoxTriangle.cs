/*
 * Holds the dimensions of a welded triangular box with one flange thickness and one web thickness.
 * SourceCrossSectionShape.Drawable copies the six values, MirrorY included, into the data-model
 * SteelWeldedBoxTriangle and leaves all three welds out.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.Source.Materials.Welding;

namespace PrideZa.DataModel.Source.CrossSections.Shapes.SteelWelded;

/// <summary>
/// A triangular box: a top flange and two webs meeting at the bottom.
/// </summary>
public record SteelWeldedBoxTriangle : ShapeBase
{
    public double Height { get; init; }

    public double Width { get; init; }

    public double FlangeThickness { get; init; }

    public double WebThickness { get; init; }

    public double WebDistance { get; init; }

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

    /// <summary>
    /// This is the only bottom weld, where the four-weld box records have a left and a right one.
    /// </summary>
    [Aggregate]
    public WeldData? BottomWeld
    {
        get => GetRefNullable<WeldData>();
        init => SetRef(value);
    }
}
