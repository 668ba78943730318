namespace PrideZa.CssData.Shapes;

/// <summary>
/// CF sigma profile shape.
/// </summary>
/// <param name="Width">Width width of web and flanges</param>
/// <param name="Height">Height height of web</param>
/// <param name="Thickness">Thickness thickness of the material</param>
/// <param name="Radius">Radius mean radius of the edge</param>
/// <param name="EdgeWebPartHeight">EdgeWebPartHeight height of the part of the web with edge</param>
/// <param name="MidWebHeight">MidWebHeight height of the middle part of the web</param>
/// <param name="WebFoldDepth">WebFoldDepth depth of the fold along the height of the web</param>
/// <param name="Lip">Lip height of the stiffening of the end of the flange</param>
/// <param name="MirrorZ">MirrorZ</param>
public sealed record ShapeThinWalledSigma(
    double Width,
    double Height,
    double Thickness,
    double Radius,
    double EdgeWebPartHeight,
    double MidWebHeight,
    double WebFoldDepth,
    double Lip,
    bool MirrorZ)
    : ICssShape
{
    public static readonly Guid Id = new Guid("{5551ce4b-cbe5-4c0d-b416-9d5e4f72b6a2}");
    public static readonly MaterialSlotType[] MaterialSlots = new MaterialSlotType[]
    {
        MaterialSlotType.Steel
    };
    /// <summary>
    /// Fixed literal, not read from the translation resources.
    /// </summary>
    public static readonly string TypeName = "CF Sigma";

    /// <summary>
    /// All dimensions are zero and there is no mirroring, so the default name is "CFSigma0x0".
    /// </summary>
    public ShapeThinWalledSigma() : this(0, 0, 0, 0, 0, 0, 0, 0, false) { }

    public string GetDefaultName(CssStringFormatter f)
    {
        // Height leads, then Width, each rounded by F0 after unit conversion. Lip, the web part
        // heights and WebFoldDepth are omitted, so sigma shapes differing only in those get the
        // same default name.
        return f.Format($"CFSigma{UnitsStringFormats.Length(Height):F0}x{UnitsStringFormats.Length(Width):F0}");
    }
}
