using System.Text.Json.Serialization;

namespace PrideZa.CssData.Shapes;

/// <summary>A point in the plane of a cross-section.</summary>
public readonly record struct Point2D(double X, double Y);

/// <summary>A segment of a <see cref="Polyline"/>; it starts where the previous one ends.</summary>
[JsonPolymorphic]
[JsonDerivedType(typeof(LineSegment), "Line")]
[JsonDerivedType(typeof(CircularArcSegment), "Arc")]
public abstract record Segment(Point2D EndPoint);

/// <summary>A straight segment to <see cref="Segment.EndPoint"/>.</summary>
public sealed record LineSegment(Point2D EndPoint) : Segment(EndPoint)
{
    public LineSegment() : this(new Point2D()) { }
}

/// <summary>
/// A circular arc to <see cref="Segment.EndPoint"/> in the SVG form: radius, large-arc flag and sweep
/// flag (each flag 0 or 1). See <see cref="CircularArcSegmentGeometry"/>.
/// </summary>
public sealed record CircularArcSegment(double Radius, double LargeArcFlag, double SweepFlag, Point2D EndPoint) : Segment(EndPoint)
{
    public CircularArcSegment() : this(0, 0, 0, new Point2D()) { }
}

/// <summary>A polyline from <see cref="StartPoint"/> through its segments in order.</summary>
public sealed record Polyline(Point2D StartPoint, List<Segment> Segments)
{
    public Polyline() : this(new Point2D(), new List<Segment>()) { }
}

/// <summary>
/// A region: an outline with openings; arcs are discretised by <see cref="ArcDiscretisationAngle"/>
/// (radians).
/// </summary>
public sealed record Region(Polyline Outline, List<Polyline> Openings, double ArcDiscretisationAngle)
{
    public Region() : this(new Polyline(), new List<Polyline>(), 0) { }
}
