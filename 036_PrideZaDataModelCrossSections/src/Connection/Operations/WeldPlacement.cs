namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// Where a weld is placed.
/// </summary>
public enum WeldPlacement
{
    Default,
    Edge,
    InWorkshop,
    MemberEnd,
    OnSite,
    Plane,
    Surface,
}
