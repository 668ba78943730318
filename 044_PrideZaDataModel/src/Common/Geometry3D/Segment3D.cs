namespace PrideZa.DataModel.Common.Geometry3D;

/// <summary>
/// A segment of a 3D curve, from <see cref="StartPoint"/> to <see cref="EndPoint"/>.
/// </summary>
public abstract record Segment3D
{
    public Point3D StartPoint { get; init; }

    public Point3D EndPoint { get; init; }
}

/// <summary>
/// A straight segment.
/// </summary>
public sealed record LineSegment3D : Segment3D;

/// <summary>
/// A circular arc through <see cref="PointOnArc"/>, a point between its ends.
/// </summary>
public sealed record ArcSegment3D : Segment3D
{
    public Point3D PointOnArc { get; init; }
}
