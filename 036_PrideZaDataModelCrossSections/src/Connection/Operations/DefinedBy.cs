namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// How the coordinate system of a fastener grid operation is given.
/// </summary>
public enum DefinedBy
{
    /// <summary>
    /// By its origin and axes.
    /// </summary>
    Coordinates,

    /// <summary>
    /// By four points: the origin and a point on each axis.
    /// </summary>
    FourCoordinates,
}
