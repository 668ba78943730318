namespace PrideZa.DataModel.Common.Geometry2D;

/// <summary>
/// A segment of a 2D polyline. It starts where the previous one ends (or at the polyline's start
/// point) and runs to <see cref="EndPoint"/>.
/// </summary>
public abstract record Segment2D
{
    public Point2D EndPoint { get; init; }
}

/// <summary>
/// A straight segment.
/// </summary>
public sealed record LineSegment2D : Segment2D;

/// <summary>
/// A circular arc through <see cref="Point"/>, a point between its ends.
/// </summary>
public sealed record ArcSegment2D : Segment2D
{
    public Point2D Point { get; init; }
}
