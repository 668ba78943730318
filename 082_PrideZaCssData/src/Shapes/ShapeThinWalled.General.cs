namespace PrideZa.CssData.Shapes;

/// <summary>CF profile of any form, given by its centerline, thickness and bend radius.</summary>
public sealed record ShapeThinWalledGeneral(Polyline Centerline, double Thickness, double Radius) : ICssShape
{
    public static readonly Guid Id = new("{7c5c5f46-d2cb-495c-87c1-af272078ae49}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Steel];

    public ShapeThinWalledGeneral() : this(new Polyline(), 0, 0) { }

    public string GetDefaultName(CssStringFormatter f) => f.Format($"CFGeneral{UnitsStringFormats.Length(Thickness):F0}");
}
