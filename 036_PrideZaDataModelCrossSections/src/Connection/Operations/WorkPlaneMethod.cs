namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// How a work plane or a plate position is given.
/// </summary>
public enum WorkPlaneMethod
{
    Automatic,
    By3Points,
    ByCoordinateSystem,
    ByCoordinates3P,
    ByMember,
    ByNormalVector,
    ByOffset,
    ByPointAndVector,
    ByPoints,
    ByVector,
    NormalPoint,
    WpByPointAndVector,
    WpByTwoPoints,
}
