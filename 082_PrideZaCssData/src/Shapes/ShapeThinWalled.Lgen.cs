namespace PrideZa.CssData.Shapes;

/// <summary>CF lgen profile shape.</summary>
/// <param name="Width">Width width of L legs</param>
/// <param name="Height">Height height of L legs (Height > Width)</param>
/// <param name="Angle">Angle Angle between profile and vertical axis (0&lt;=Angle&lt;=90)</param>
/// <param name="Thickness">Thickness thickness of the material</param>
/// <param name="Radius">Radius Mean radius of the edge</param>
/// <param name="MirrorY">MirrorY</param>
/// <param name="MirrorZ">MirrorZ</param>
public sealed record ShapeThinWalledLgen(
    double Width,
    double Height,
    double Angle,
    double Thickness,
    double Radius,
    bool MirrorY,
    bool MirrorZ)
    : ICssShape
{
    public static readonly Guid Id = new Guid("{c2e71204-b370-4c73-a137-3b2063344e84}");
    public static readonly MaterialSlotType[] MaterialSlots = new MaterialSlotType[]
    {
        MaterialSlotType.Steel
    };
    public static readonly string TypeName = PrideZa.Translation.Resources.UserMprl_CFGenL;

    /// <summary>
    /// Every dimension is zero and neither axis is mirrored, so the default name reads "CFLgen0x0".
    /// </summary>
    public ShapeThinWalledLgen() : this(0, 0, 0, 0, 0, false, false) { }

    public string GetDefaultName(CssStringFormatter f)
    {
        // Height comes before Width. F0 rounds each converted length to a whole number, so 199.6
        // and 60.2 give "CFLgen200x60". Angle, Thickness and Radius are left out of the name.
        return f.Format($"CFLgen{UnitsStringFormats.Length(Height):F0}x{UnitsStringFormats.Length(Width):F0}");
    }
}
