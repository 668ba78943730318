namespace PrideZa.Geometry;

/// <summary>Collects segments one after another and makes a <see cref="PolyLine3D"/> of them.</summary>
public sealed class PolyLine3DBuilder
{
	private readonly List<Segment3D> _segments = new();

	public PolyLine3DBuilder AddLine(Point3D start, Point3D end)
	{
		_segments.Add(new LineSegment3D(start, end));
		return this;
	}

	/// <summary>The polyline of the segments added so far; the builder can go on collecting after it.</summary>
	public PolyLine3D Build() => new(_segments);
}
