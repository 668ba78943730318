namespace PrideZa.Geometry;

/// <summary>A chain of segments in space, each starting where the one before ends.</summary>
public sealed class PolyLine3D
{
	private readonly Segment3D[] _segments;

	public PolyLine3D(IEnumerable<Segment3D> segments)
	{
		ArgumentNullException.ThrowIfNull(segments);
		_segments = segments.ToArray();
		if (Array.IndexOf(_segments, null) >= 0)
			throw new ArgumentException("A segment is null.", nameof(segments));
	}

	public IReadOnlyList<Segment3D> Segments => _segments;

	/// <summary>The number of segments.</summary>
	public int Count => _segments.Length;

	/// <summary>The start of the first segment; the origin for a chain without segments.</summary>
	public Point3D StartPoint => _segments.Length == 0 ? default : _segments[0].StartPoint;

	/// <summary>The end of the last segment; the origin for a chain without segments.</summary>
	public Point3D EndPoint => _segments.Length == 0 ? default : _segments[^1].EndPoint;

	/// <summary>The total length along the segments.</summary>
	public double Length => _segments.Sum(segment => segment.Length);
}
