namespace PrideZa.Geometry;

/// <summary>A chain of segments in a plane, each starting where the one before ends; closed when its ends meet.</summary>
public sealed class PolyLine2D : IEquatable<PolyLine2D>
{
	/// <summary>The distance within which the ends of a chain count as meeting, unless another is given.</summary>
	public const double DefaultClosedTolerance = 1e-6;

	private readonly Segment2D[] _segments;

	public PolyLine2D(IEnumerable<Segment2D> segments)
		: this(segments, DefaultClosedTolerance)
	{
	}

	public PolyLine2D(IEnumerable<Segment2D> segments, double closedTolerance)
	{
		ArgumentNullException.ThrowIfNull(segments);
		_segments = segments.ToArray();
		if (Array.IndexOf(_segments, null) >= 0)
			throw new ArgumentException("A segment is null.", nameof(segments));
		ClosedTolerance = closedTolerance;
	}

	public IReadOnlyList<Segment2D> Segments => _segments;

	/// <summary>The number of segments.</summary>
	public int Count => _segments.Length;

	/// <summary>The start of the first segment; the origin for a chain without segments.</summary>
	public Point2D StartPoint => _segments.Length == 0 ? default : _segments[0].StartPoint;

	/// <summary>The end of the last segment; the origin for a chain without segments.</summary>
	internal Point2D EndPoint => _segments.Length == 0 ? default : _segments[^1].EndPoint;

	/// <summary>The distance within which the ends count as meeting.</summary>
	public double ClosedTolerance { get; }

	public bool IsClosed => _segments.Length > 0 && Point2D.Distance(StartPoint, EndPoint) <= ClosedTolerance;

	/// <summary>
	/// The vertices along the chain, from its start to its end, arcs divided into chords spanning at most
	/// <paramref name="maxArcAngle"/> radians. A closed chain ends on its start point exactly, repeating it.
	/// </summary>
	public List<Point2D> ToPoints(double maxArcAngle)
	{
		if (!(maxArcAngle > 0))
			throw new ArgumentOutOfRangeException(nameof(maxArcAngle), maxArcAngle, "The largest arc angle must be positive.");

		var points = new List<Point2D>(_segments.Length + 1);
		if (_segments.Length == 0)
			return points;

		points.Add(StartPoint);
		foreach (Segment2D segment in _segments)
			segment.AddPointsAfterStart(points, maxArcAngle);
		if (IsClosed)
			points[^1] = points[0];
		return points;
	}

	public bool Equals(PolyLine2D? other) =>
		other is not null && ClosedTolerance.Equals(other.ClosedTolerance) && _segments.AsSpan().SequenceEqual(other._segments);

	public override bool Equals(object? obj) => Equals(obj as PolyLine2D);

	public override int GetHashCode()
	{
		var hash = new HashCode();
		foreach (Segment2D segment in _segments)
			hash.Add(segment);
		return hash.ToHashCode();
	}

	public static bool operator ==(PolyLine2D? a, PolyLine2D? b) => a is null ? b is null : a.Equals(b);

	public static bool operator !=(PolyLine2D? a, PolyLine2D? b) => !(a == b);
}
