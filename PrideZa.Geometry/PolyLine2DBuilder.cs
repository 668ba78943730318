namespace PrideZa.Geometry;

/// <summary>Collects segments one after another and makes a <see cref="PolyLine2D"/> of them.</summary>
public sealed class PolyLine2DBuilder
{
	private readonly List<Segment2D> _segments = new();

	/// <summary>The closed tolerance the built polyline gets.</summary>
	public double ClosedTolerance { get; set; } = PolyLine2D.DefaultClosedTolerance;

	public PolyLine2DBuilder Add(Segment2D segment)
	{
		ArgumentNullException.ThrowIfNull(segment);
		_segments.Add(segment);
		return this;
	}

	public PolyLine2DBuilder AddLine(Point2D start, Point2D end) => Add(new LineSegment2D(start, end));

	public PolyLine2DBuilder AddLine(double startX, double startY, double endX, double endY) =>
		AddLine(new Point2D(startX, startY), new Point2D(endX, endY));

	/// <summary>Adds a three-point arc from <paramref name="start"/> through <paramref name="intermed"/> to <paramref name="end"/>.</summary>
	public PolyLine2DBuilder AddArc(Point2D start, Point2D intermed, Point2D end) => Add(new ArcSegment2D(start, intermed, end));

	/// <summary>The polyline of the segments added so far; the builder can go on collecting after it.</summary>
	public PolyLine2D Build() => new(_segments, ClosedTolerance);
}
