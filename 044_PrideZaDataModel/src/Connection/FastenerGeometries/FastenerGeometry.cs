namespace PrideZa.DataModel.Connection.FastenerGeometries;

/// <summary>
/// The layout of a fastener grid.
/// </summary>
public abstract record FastenerGeometry
{
    public bool ShearPlaneInThread { get; init; }
}
