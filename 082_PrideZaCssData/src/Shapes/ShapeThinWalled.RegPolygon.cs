namespace PrideZa.CssData.Shapes;

/// <summary>
/// CF regular polygon profile shape.
/// </summary>
/// <param name="Radius">Radius radius of the edge</param>
/// <param name="Thickness">Thickness thickness of the material</param>
/// <param name="FoldRadius">FoldRadius radius of a circular fold in the corners</param>
/// <param name="Vertices">Vertices number of vertices of the profile</param>
public sealed record ShapeThinWalledRegPolygon(
    double Radius,
    double Thickness,
    double FoldRadius,
    int Vertices)
    : ICssShape
{
    public static readonly Guid Id = new Guid("{212d8ed4-ea4a-461d-965c-edd7d1a690cd}");
    public static readonly MaterialSlotType[] MaterialSlots = new MaterialSlotType[]
    {
        MaterialSlotType.Steel
    };
    public static readonly string TypeName = PrideZa.Translation.Resources.UserMprl_CFRegPol;

    public ShapeThinWalledRegPolygon() : this(0, 0, 0, 0) { }


    public string GetDefaultName(CssStringFormatter f)
    {
        // Only Radius goes through length units and F0 rounding. Vertices is an int printed as is,
        // so Radius 150 with 6 vertices gives "CFRegP150x6". Thickness and FoldRadius are not part
        // of the name.
        return f.Format($"CFRegP{UnitsStringFormats.Length(Radius):F0}x{Vertices}");
    }
}
