namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// The direction a cut is made in.
/// </summary>
public enum CuttingDirection
{
    Longitudinal,
    Negative,
    Perpendicular,
    Positive,
    X,
    Y,
}
