/*
 * Defines the rolled, solid and round steel profiles as positional records of their dimensions.
 * Each one is registered with ShapeId through its public static Id and has one Steel material
 * slot. None of them has a Subshape property, so ShapeId.GetSubShapeId returns null for them,
 * while the composed shapes use the I, angle and channel records as members. Each default name is
 * a letter prefix followed by selected dimensions, each passed through UnitsStringFormats.Length
 * and formatted with F0. Dimensions that are not in the name have no effect on it.
 */
namespace PrideZa.CssData.Shapes;

/// <summary>Rolled I section.</summary>
public sealed record ShapeSteelI(double Width, double Height, double FlangeThickness, double WebThickness, double FlangeTaper, double WebFlangeRadius, double EdgeRadius) : ICssShape
{
    public static readonly Guid Id = new("{39f21551-6d57-4fd6-b575-242c7ea9d6bc}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Steel];

    /// <summary>
    /// This all-zero instance is the default Subshape of ShapeSteelBox2I, ShapeSteelPairI and
    /// ShapeSteelTICut.
    /// </summary>
    public ShapeSteelI() : this(0, 0, 0, 0, 0, 0, 0) { }

    /// <summary>
    /// Width is the first constructor argument, but Height comes first in the name. With a
    /// formatted height of 300 and a width of 150, the text is I300x150. Thicknesses, taper and
    /// radii are not in the name.
    /// </summary>
    public string GetDefaultName(CssStringFormatter f) => f.Format($"I{UnitsStringFormats.Length(Height):F0}x{UnitsStringFormats.Length(Width):F0}");
}

/// <summary>Rolled T section.</summary>
public sealed record ShapeSteelT(double Width, double Height, double FlangeThickness, double WebThickness, double FlangeTaper, double WebFlangeRadius, double EdgeRadius, bool MirrorY) : ICssShape
{
    public static readonly Guid Id = new("{3af598e0-83fd-473f-81f5-e476f4395616}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Steel];

    public ShapeSteelT() : this(0, 0, 0, 0, 0, 0, 0, false) { }

    public string GetDefaultName(CssStringFormatter f) => f.Format($"T{UnitsStringFormats.Length(Height):F0}x{UnitsStringFormats.Length(Width):F0}");
}

/// <summary>Rolled angle (L) section; InnerRadius is the radius between the legs.</summary>
public sealed record ShapeSteelAngle(double Width, double Height, double Thickness, double InnerRadius, double EdgeRadius, bool MirrorY, bool MirrorZ) : ICssShape
{
    public static readonly Guid Id = new("{33b6f8f0-f6c5-4c39-b13b-21dcf7882800}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Steel];

    public ShapeSteelAngle() : this(0, 0, 0, 0, 0, false, false) { }

    /// <summary>
    /// The name lists Height, Width, Thickness, which reverses the first two constructor arguments.
    /// The mirror flags are left out. This text is embedded in the names of ShapeSteelBox2L,
    /// ShapeSteelBox4L and the Lt and Lu pairs.
    /// </summary>
    public string GetDefaultName(CssStringFormatter f) => f.Format($"L{UnitsStringFormats.Length(Height):F0}x{UnitsStringFormats.Length(Width):F0}x{UnitsStringFormats.Length(Thickness):F0}");
}

/// <summary>Rolled channel (U) section.</summary>
public sealed record ShapeSteelChannel(double Height, double Width, double WebThickness, double FlangeThickness, double FlangeTaper, double WebFlangeRadius, double EdgeRadius, bool MirrorZ) : ICssShape
{
    public static readonly Guid Id = new("{60b868bb-a788-4c7c-aa09-3ef65eec774c}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Steel];

    /// <summary>
    /// The channel takes Height before Width, while the I, T and angle records take Width first.
    /// Positional calls must follow each record's own order.
    /// </summary>
    public ShapeSteelChannel() : this(0, 0, 0, 0, 0, 0, 0, false) { }

    public string GetDefaultName(CssStringFormatter f) => f.Format($"U{UnitsStringFormats.Length(Height):F0}x{UnitsStringFormats.Length(Width):F0}");
}

/// <summary>Solid steel rectangle (flat bar).</summary>
public sealed record ShapeSteelRectangle(double Width, double Height) : ICssShape
{
    public static readonly Guid Id = new("{b8a965ee-6323-45b1-b9f0-3d2b5bbe30de}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Steel];

    public ShapeSteelRectangle() : this(0, 0) { }

    /// <summary>
    /// The name gives Height then Width, although the constructor takes Width first.
    /// </summary>
    public string GetDefaultName(CssStringFormatter f) => f.Format($"R{UnitsStringFormats.Length(Height):F0}x{UnitsStringFormats.Length(Width):F0}");
}

/// <summary>Rolled rectangular hollow section.</summary>
public sealed record ShapeSteelRectangularHollow(double Height, double Width, double Thickness, double InnerRadius, double OuterRadius, double WebBucklingDepth) : ICssShape
{
    public static readonly Guid Id = new("{d9f7737f-4d8a-43c2-9134-807ea80eb4b8}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Steel];

    public ShapeSteelRectangularHollow() : this(0, 0, 0, 0, 0, 0) { }

    /// <summary>
    /// The radii and WebBucklingDepth are not in the name. Only height, width and thickness set it
    /// apart.
    /// </summary>
    public string GetDefaultName(CssStringFormatter f) => f.Format($"RHS{UnitsStringFormats.Length(Height):F0}x{UnitsStringFormats.Length(Width):F0}x{UnitsStringFormats.Length(Thickness):F0}");
}

/// <summary>Rolled circular hollow section, given by its outer diameter.</summary>
public sealed record ShapeSteelCircularHollow(double Diameter, double Thickness) : ICssShape
{
    public static readonly Guid Id = new("{3dd06066-ca4d-49dc-b51e-218407d7079f}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Steel];

    public ShapeSteelCircularHollow() : this(0, 0) { }

    public string GetDefaultName(CssStringFormatter f) => f.Format($"CHS{UnitsStringFormats.Length(Diameter):F0}x{UnitsStringFormats.Length(Thickness):F0}");
}

/// <summary>Solid round bar; InnerDiameter is 0 for a solid bar and Alfa is the angle the arc is discretised by.</summary>
public sealed record ShapeSteelRound(double Diameter, double InnerDiameter, double Alfa) : ICssShape
{
    public static readonly Guid Id = new("{7162ef90-f0cb-43d0-94c8-c1d5507d9fbf}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Steel];

    public ShapeSteelRound() : this(0, 0, 0) { }

    /// <summary>
    /// Only Diameter is in the name. A bar with a non-zero InnerDiameter and a solid bar of the
    /// same diameter therefore share it.
    /// </summary>
    public string GetDefaultName(CssStringFormatter f) => f.Format($"O{UnitsStringFormats.Length(Diameter):F0}");
}
