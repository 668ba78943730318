/*
 * Defines the open cold-formed (CF) profiles and the back-to-back pairs of C profiles as
 * positional records. Each is found by ShapeId through its public static Id and has a single Steel
 * slot. Every constructor here takes Width before Height, while every default name lists Height
 * before Width. The pairs repeat the C dimensions inline and have no Subshape property, so
 * ShapeId.GetSubShapeId returns null for them.
 */
namespace PrideZa.CssData.Shapes;

/// <summary>CF C (lipped channel) profile shape.</summary>
public sealed record ShapeThinWalledC(double Width, double Height, double Thickness, double Radius, double Lip, bool MirrorZ) : ICssShape
{
    public static readonly Guid Id = new("{dc1bbf02-372e-4224-8220-2ec34ea9cb82}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Steel];

    public ShapeThinWalledC() : this(0, 0, 0, 0, 0, false) { }

    /// <summary>
    /// Thickness, Radius, Lip and MirrorZ are left out of the name. With a formatted height of 200
    /// and a width of 75, the text is CFC200x75.
    /// </summary>
    public string GetDefaultName(CssStringFormatter f) => f.Format($"CFC{UnitsStringFormats.Length(Height):F0}x{UnitsStringFormats.Length(Width):F0}");
}

/// <summary>CF U profile shape.</summary>
public sealed record ShapeThinWalledU(double Width, double Height, double Thickness, double Radius, bool MirrorZ) : ICssShape
{
    public static readonly Guid Id = new("{e6e09b4d-35d3-4f59-a692-b1fa11b7735f}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Steel];

    public ShapeThinWalledU() : this(0, 0, 0, 0, false) { }

    /// <summary>
    /// The pattern matches the C profile. The CFU prefix is the only difference from a C of equal
    /// height and width.
    /// </summary>
    public string GetDefaultName(CssStringFormatter f) => f.Format($"CFU{UnitsStringFormats.Length(Height):F0}x{UnitsStringFormats.Length(Width):F0}");
}

/// <summary>CF Z profile shape.</summary>
public sealed record ShapeThinWalledZ(double Width, double Height, double Thickness, double Radius, bool MirrorZ) : ICssShape
{
    public static readonly Guid Id = new("{be49dd2d-0211-49ec-a071-af7208279ee2}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Steel];

    public ShapeThinWalledZ() : this(0, 0, 0, 0, false) { }

    /// <summary>
    /// The name leaves out Thickness, Radius and MirrorZ.
    /// </summary>
    public string GetDefaultName(CssStringFormatter f) => f.Format($"CFZ{UnitsStringFormats.Length(Height):F0}x{UnitsStringFormats.Length(Width):F0}");
}

/// <summary>CF lipped Z profile shape.</summary>
public sealed record ShapeThinWalledZed(double Width, double Height, double Thickness, double Radius, double Lip, bool MirrorZ) : ICssShape
{
    public static readonly Guid Id = new("{1039f636-121b-4cd6-b5d2-480ed8a9609e}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Steel];

    public ShapeThinWalledZed() : this(0, 0, 0, 0, 0, false) { }

    /// <summary>
    /// The lipped Z adds Lip to the plain Z's fields. Only the longer prefix CFZed separates the
    /// two names, because Lip is not in the name.
    /// </summary>
    public string GetDefaultName(CssStringFormatter f) => f.Format($"CFZed{UnitsStringFormats.Length(Height):F0}x{UnitsStringFormats.Length(Width):F0}");
}

/// <summary>CF C profile with a second, angled lip.</summary>
public sealed record ShapeThinWalledCp(double Width, double Height, double Thickness, double Radius, double Lip, double Lip2, double Lip2angle, bool MirrorZ) : ICssShape
{
    public static readonly Guid Id = new("{50aa9f17-a484-41fd-96f4-253ed923da78}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Steel];

    public ShapeThinWalledCp() : this(0, 0, 0, 0, 0, 0, 0, false) { }

    /// <summary>
    /// Lip2 and Lip2angle are not in the name. Only the CFCp prefix tells this profile apart from a
    /// plain C of the same height and width.
    /// </summary>
    public string GetDefaultName(CssStringFormatter f) => f.Format($"CFCp{UnitsStringFormats.Length(Height):F0}x{UnitsStringFormats.Length(Width):F0}");
}

/// <summary>CF L profile shape.</summary>
public sealed record ShapeThinWalledL(double Width, double Height, double Thickness, double Radius, bool MirrorY, bool MirrorZ) : ICssShape
{
    public static readonly Guid Id = new("{932d912b-8e09-4c7e-a951-16cb79320100}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Steel];

    public ShapeThinWalledL() : this(0, 0, 0, 0, false, false) { }

    /// <summary>
    /// MirrorY and MirrorZ are left out. All four mirrored placements of one L share a name.
    /// </summary>
    public string GetDefaultName(CssStringFormatter f) => f.Format($"CFL{UnitsStringFormats.Length(Height):F0}x{UnitsStringFormats.Length(Width):F0}");
}

/// <summary>Two CF C profiles back to back at a distance.</summary>
public sealed record ShapeThinWalled2Co(double Width, double Height, double Thickness, double Radius, double Lip, double Distance) : ICssShape
{
    public static readonly Guid Id = new("{eda00707-d2b9-49ae-8f68-f86f92b57e52}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Steel];

    public ShapeThinWalled2Co() : this(0, 0, 0, 0, 0, 0) { }

    /// <summary>
    /// Distance is not in the name, unlike the rolled pairs such as ShapeSteelPairI. Pairs at
    /// different distances therefore share a default name.
    /// </summary>
    public string GetDefaultName(CssStringFormatter f) => f.Format($"CF2Co{UnitsStringFormats.Length(Height):F0}x{UnitsStringFormats.Length(Width):F0}");
}

/// <summary>Two CF Cp profiles back to back at a distance.</summary>
public sealed record ShapeThinWalled2Cpo(double Width, double Height, double Thickness, double Radius, double Lip, double Lip2, double Lip2angle, double Distance) : ICssShape
{
    public static readonly Guid Id = new("{5aab2c95-8543-4f8e-bfd8-42ad0e1225de}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Steel];

    public ShapeThinWalled2Cpo() : this(0, 0, 0, 0, 0, 0, 0, 0) { }

    /// <summary>
    /// As with the 2Co pair, Distance, the lips and Lip2angle are left out. Only height and width
    /// follow the prefix.
    /// </summary>
    public string GetDefaultName(CssStringFormatter f) => f.Format($"CF2Cpo{UnitsStringFormats.Length(Height):F0}x{UnitsStringFormats.Length(Width):F0}");
}
