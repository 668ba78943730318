/*
 * Holds the dimensions of a welded T; the plate factory takes its height as WebHeight +
 * FlangeThickness. WebHeight 200 with a flange 12 thick puts the flange mid-line at 206, and
 * MirrorY moves that flange to the bottom.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.Source.Materials.Welding;

namespace PrideZa.DataModel.Source.CrossSections.Shapes.SteelWelded;

/// <summary>
/// A T welded from plates.
/// </summary>
public record SteelWeldedT : ShapeBase
{
    public double FlangeWidth { get; init; }

    public double FlangeThickness { get; init; }

    public double WebHeight { get; init; }

    public double WebThickness { get; init; }

    public bool MirrorY { get; init; }

    [Aggregate]
    public WeldData? FlangeWeld
    {
        get => GetRefNullable<WeldData>();
        init => SetRef(value);
    }
}
