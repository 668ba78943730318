// Hot-rolled steel shapes as the section catalogues list them. Dimensions are in metres.
namespace PrideZa.DataModel.CrossSections.Shapes.SteelRolled;

/// <summary>A hot-rolled angle.</summary>
public record SteelRolledAngle : Shape
{
    /// <summary>
    /// Plates are read with the legs at the left and bottom: the vertical leg's mid-line runs up to
    /// Height and the horizontal leg's out to Width, each Thickness thick.
    /// </summary>
    public required double Height { get; init; }

    public required double Width { get; init; }

    public required double Thickness { get; init; }

    public double EdgeRadius { get; init; }

    public double WebFlangeRadius { get; init; }

    public double CentroidPosition { get; init; }

    /// <summary>
    /// MirrorY flips the angle in z and MirrorZ flips it in y, both about the envelope; a flip in z
    /// also turns its Bottom plate into a Top plate.
    /// </summary>
    public bool MirrorY { get; init; }

    public bool MirrorZ { get; init; }
}

/// <summary>A hot-rolled channel.</summary>
public record SteelRolledChannel : Shape
{
    public required double Height { get; init; }

    public required double Width { get; init; }

    public required double WebThickness { get; init; }

    /// <summary>
    /// The flanges' mid-lines lie FlangeThickness/2 in from the bottom and top edges, and the web's
    /// mid-line lies WebThickness/2 in from the back.
    /// </summary>
    public required double FlangeThickness { get; init; }

    public double WebFlangeRadius { get; init; }

    public double FlangeEdgeRadius { get; init; }

    public double FlangeTaper { get; init; }

    /// <summary>
    /// Unset, the channel opens to the right; set, every y is taken as the envelope width minus y.
    /// </summary>
    public bool MirrorZ { get; init; }
}

/// <summary>A hot-rolled round tube of outer Radius.</summary>
public record SteelRolledCircularHollowSection : Shape
{
    public required double Radius { get; init; }

    public required double Thickness { get; init; }
}

/// <summary>A solid round bar.</summary>
public record SteelRolledCircularSection : Shape
{
    public required double Diameter { get; init; }
}

/// <summary>A hot-rolled I or H.</summary>
public record SteelRolledI : Shape
{
    public required double Width { get; init; }

    /// <summary>
    /// This is the overall depth: the web's clear height is Height minus two FlangeThickness, so
    /// 0.3 with 0.015 flanges gives 0.27.
    /// </summary>
    public required double Height { get; init; }

    public required double FlangeThickness { get; init; }

    public required double WebThickness { get; init; }

    public double FlangeTaper { get; init; }

    public double WebFlangeRadius { get; init; }

    public double EdgeRadius { get; init; }
}

/// <summary>A solid rectangular bar or flat.</summary>
public record SteelRolledRectangle : Shape
{
    /// <summary>
    /// A bar is one Web plate along its longer side, as thick as its shorter one: Width 0.1 and
    /// Height 0.01 give a 0.01 plate from (0, 0.005) to (0.1, 0.005).
    /// </summary>
    public required double Height { get; init; }

    public required double Width { get; init; }
}

/// <summary>A hot-rolled rectangular tube.</summary>
public record SteelRolledRectangularHollowSection : Shape
{
    public required double Height { get; init; }

    public required double Width { get; init; }

    public required double Thickness { get; init; }

    public double InnerRadius { get; init; }

    public double OuterRadius { get; init; }

    public double WebBucklingDepth { get; init; }
}

/// <summary>A hot-rolled T.</summary>
public record SteelRolledT : Shape
{
    public required double Width { get; init; }

    public required double Height { get; init; }

    public required double FlangeThickness { get; init; }

    public required double WebThickness { get; init; }

    public double FlangeTaper { get; init; }

    public double WebFlangeRadius { get; init; }

    public double FlangeEdgeRadius { get; init; }

    public double WebEdgeRadius { get; init; }

    public double WebTaper { get; init; }

    public bool MirrorY { get; init; }
}
