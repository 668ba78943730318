namespace PrideZa.DataModel.Connection.FastenerGeometries;

/// <summary>
/// A fastener placed by the user, in the grid's plane [m].
/// </summary>
public record FastenerPosition
{
    public double X { get; init; }

    public double Y { get; init; }

    /// <summary>
    /// Index of the grid the fastener belongs to.
    /// </summary>
    public int GridIndex { get; init; }
}
