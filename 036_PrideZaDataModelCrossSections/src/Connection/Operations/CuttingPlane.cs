namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// Which plane of the cutting object a cut follows.
/// </summary>
public enum CuttingPlane
{
    End,
    Horizontal,
    InDistanceFromBottomFlangeX,
    InDistanceFromTopFlangeX,
    Out,
    Start,
    Vertical,
}
