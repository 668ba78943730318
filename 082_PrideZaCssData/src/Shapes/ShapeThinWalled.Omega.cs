namespace PrideZa.CssData.Shapes;

/// <summary>
/// CF omega profile shape.
/// </summary>
/// <param name="Width">Width (top) width of flange </param>
/// <param name="TopFlangeWidth">TopFlangeWidth width of flange (bottom)</param>
/// <param name="Height">Height height</param>
/// <param name="Thickness">Thickness thickness of the material</param>
/// <param name="Radius">Radius mean radius</param>
/// <param name="MirrorY">MirrorY</param>
public sealed record ShapeThinWalledOmega(
    double Width,
    double TopFlangeWidth,
    double Height,
    double Thickness,
    double Radius,
    bool MirrorY)
    : ICssShape
{
    public static readonly Guid Id = new Guid("{06687ae8-c8ae-4aa6-a152-dca366bbc80a}");
    public static readonly MaterialSlotType[] MaterialSlots = new MaterialSlotType[]
    {
        MaterialSlotType.Steel
    };
    /// <summary>
    /// Fixed literal, not read from the translation resources.
    /// </summary>
    public static readonly string TypeName = "CF Omega";

    public ShapeThinWalledOmega() : this(0, 0, 0, 0, 0, false) { }

    public string GetDefaultName(CssStringFormatter f)
    {
        // Only Height and Width appear, so shapes that differ only in TopFlangeWidth, Thickness or
        // Radius share a default name, e.g. "CFOmega150x50".
        return f.Format($"CFOmega{UnitsStringFormats.Length(Height):F0}x{UnitsStringFormats.Length(Width):F0}");
    }
}
