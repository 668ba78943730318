namespace PrideZa.DataModel.Common.Geometry2D;

/// <summary>
/// A 2D curve: a start point followed by segments, each running from the previous end.
/// </summary>
public sealed record PolyLine2D
{
    public Point2D StartPoint { get; init; }

    public IReadOnlyList<Segment2D> Segments { get; init; } = [];
}
