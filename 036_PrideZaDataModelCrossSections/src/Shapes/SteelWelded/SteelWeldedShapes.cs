// Steel shapes welded from plates. Each weld is an optional owned WeldData; a missing one means no weld.
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Materials.Welding;

namespace PrideZa.DataModel.CrossSections.Shapes.SteelWelded;

/// <summary>An I welded from plates, its flanges of different sizes.</summary>
public record SteelWeldedAsymI : Shape
{
    /// <summary>
    /// WebHeight is the clear height between the flanges: the top flange's mid-line lies at
    /// BottomFlangeThickness + WebHeight + TopFlangeThickness/2, and the web and both flanges are
    /// centred on half the wider flange.
    /// </summary>
    public required double WebHeight { get; init; }

    public required double WebThickness { get; init; }

    /// <summary>
    /// With a 0.2 top and a 0.3 bottom flange the centre is 0.15, so the top flange spans 0.05 to
    /// 0.25 and the bottom one 0 to 0.3.
    /// </summary>
    public required double TopFlangeWidth { get; init; }

    public required double TopFlangeThickness { get; init; }

    public required double BottomFlangeWidth { get; init; }

    public required double BottomFlangeThickness { get; init; }

    /// <summary>
    /// Shapes made by SourceCrossSectionShape.Drawable from source welded shapes copy only the
    /// dimensions (and MirrorY where there is one), so their welds are null.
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

/// <summary>A box welded from two flanges and two webs, the webs set by WebAlignment and Overlap.</summary>
public record SteelWeldedBoxDelta : Shape
{
    public required double UpperFlangeWidth { get; init; }

    public required double UpperFlangeThickness { get; init; }

    public required double BottomFlangeWidth { get; init; }

    public required double BottomFlangeThickness { get; init; }

    public required double Height { get; init; }

    public required double WebThickness { get; init; }

    public required double WebDistance { get; init; }

    public required double Overlap { get; init; }

    /// <summary>
    /// WebAlignment and Overlap are copied as they stand; this box falls to the default of the
    /// plate decomposition and gives no plates.
    /// </summary>
    public required int WebAlignment { get; init; }

    public required bool MirrorY { get; init; }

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

/// <summary>A box welded from two flanges with two webs between them, WebDistance apart.</summary>
public record SteelWeldedBoxFlange : Shape
{
    public required double UpperFlangeWidth { get; init; }

    public required double UpperFlangeThickness { get; init; }

    public required double BottomFlangeWidth { get; init; }

    public required double BottomFlangeThickness { get; init; }

    /// <summary>
    /// The webs run from the bottom flange's mid-line to the top one's, at BottomFlangeThickness +
    /// WebHeight + UpperFlangeThickness/2; with no MirrorY this box is never mirrored.
    /// </summary>
    public required double WebHeight { get; init; }

    public required double WebThickness { get; init; }

    /// <summary>
    /// WebDistance is the clear gap between the webs. The centre c is half the largest of both
    /// flange widths and WebDistance + 2·WebThickness, and the webs lie at c ± (WebDistance +
    /// WebThickness)/2: flanges 0.3, WebDistance 0.2 and webs 0.01 give webs at 0.045 and 0.255.
    /// </summary>
    public required double WebDistance { get; init; }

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

/// <summary>A triangular box welded from a top flange and two webs meeting below it.</summary>
public record SteelWeldedBoxTriangle : Shape
{
    public required double Height { get; init; }

    public required double Width { get; init; }

    public required double FlangeThickness { get; init; }

    public required double WebThickness { get; init; }

    public required double WebDistance { get; init; }

    public required bool MirrorY { get; init; }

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
    public WeldData? BottomWeld
    {
        get => GetRefNullable<WeldData>();
        init => SetRef(value);
    }
}

/// <summary>A box welded from two webs with two flanges between them, WebDistance apart.</summary>
public record SteelWeldedBoxWeb : Shape
{
    public required double UpperFlangeWidth { get; init; }

    public required double UpperFlangeThickness { get; init; }

    public required double BottomFlangeWidth { get; init; }

    public required double BottomFlangeThickness { get; init; }

    /// <summary>
    /// Here the webs stand outside over the full WebHeight, and WebDistance is the clear vertical
    /// gap between the flanges, whose stack is centred in the web height.
    /// </summary>
    public required double WebHeight { get; init; }

    public required double WebThickness { get; init; }

    /// <summary>
    /// z0 = (WebHeight − (BottomFlangeThickness + WebDistance + UpperFlangeThickness))/2: WebHeight
    /// 0.5, flanges 0.02 and WebDistance 0.3 give z0 0.08, a bottom flange mid-line at 0.09 and a
    /// top one at 0.41.
    /// </summary>
    public required double WebDistance { get; init; }

    /// <summary>
    /// MirrorY flips every z about the envelope height and swaps the Top and Bottom plate types.
    /// </summary>
    public required bool MirrorY { get; init; }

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

/// <summary>An I welded from a web and two equal flanges.</summary>
public record SteelWeldedI : Shape
{
    public required double FlangeWidth { get; init; }

    public required double FlangeThickness { get; init; }

    /// <summary>
    /// This is the clear height between the flanges, so the overall depth is WebHeight plus two
    /// FlangeThickness.
    /// </summary>
    public required double WebHeight { get; init; }

    public required double WebThickness { get; init; }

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

/// <summary>A T welded from a web and a flange.</summary>
public record SteelWeldedT : Shape
{
    public required double FlangeWidth { get; init; }

    public required double FlangeThickness { get; init; }

    /// <summary>
    /// The plate decomposition takes the T's height as WebHeight + FlangeThickness, with the flange
    /// on top and the web's mid-line centred under it.
    /// </summary>
    public required double WebHeight { get; init; }

    public required double WebThickness { get; init; }

    /// <summary>
    /// When set, the T is flipped in z so that its flange becomes the Bottom plate.
    /// </summary>
    public bool MirrorY { get; init; }

    [Aggregate]
    public WeldData? FlangeWeld
    {
        get => GetRefNullable<WeldData>();
        init => SetRef(value);
    }
}
