namespace PrideZa.Geometry;

/// <summary>One piece of a <see cref="PolyLine3D"/>: a straight line or a circular arc in space.</summary>
public abstract class Segment3D
{
	protected Segment3D(Point3D startPoint, Point3D endPoint)
	{
		StartPoint = startPoint;
		EndPoint = endPoint;
	}

	public Point3D StartPoint { get; }

	public Point3D EndPoint { get; }

	/// <summary>The length along the segment.</summary>
	public abstract double Length { get; }

	/// <summary>A copy of the segment starting at <paramref name="startPoint"/> instead; an arc keeps its intermediate point.</summary>
	public abstract Segment3D WithStartPoint(Point3D startPoint);

	/// <summary>A copy of the segment ending at <paramref name="endPoint"/> instead; an arc keeps its intermediate point.</summary>
	public abstract Segment3D WithEndPoint(Point3D endPoint);

	/// <summary>The points after the start up to and including the end; arcs in chords of at most <paramref name="maxArcAngle"/> radians.</summary>
	internal abstract void AddPointsAfterStart(List<Point3D> points, double maxArcAngle);
}

/// <summary>A straight segment in space.</summary>
public sealed class LineSegment3D : Segment3D
{
	public LineSegment3D(Point3D startPoint, Point3D endPoint)
		: base(startPoint, endPoint)
	{
	}

	public override double Length => Point3D.Distance(StartPoint, EndPoint);

	public override Segment3D WithStartPoint(Point3D startPoint) => new LineSegment3D(startPoint, EndPoint);

	public override Segment3D WithEndPoint(Point3D endPoint) => new LineSegment3D(StartPoint, endPoint);

	internal override void AddPointsAfterStart(List<Point3D> points, double maxArcAngle) => points.Add(EndPoint);
}

/// <summary>A circular arc in space through three points: from its start through the intermediate point to its end.</summary>
public sealed class ArcSegment3D : Segment3D
{
	public ArcSegment3D(Point3D startPoint, Point3D intermedPoint, Point3D endPoint)
		: base(startPoint, endPoint)
	{
		IntermedPoint = intermedPoint;
	}

	/// <summary>A point of the arc between its ends, which fixes its plane and bulge.</summary>
	public Point3D IntermedPoint { get; }

	/// <summary>The centre of the circle through the three points; NaN coordinates when they are collinear.</summary>
	public Point3D Center
	{
		get
		{
			// Circumcentre relative to the end point: c = E + ((|a|^2 b - |b|^2 a) x (a x b)) / (2 |a x b|^2),
			// with a = S - E and b = I - E.
			Vector3D a = StartPoint - EndPoint;
			Vector3D b = IntermedPoint - EndPoint;
			Vector3D normal = a * b;
			Vector3D offset = (b * a.MagnitudeSquared - a * b.MagnitudeSquared) * normal / (2 * normal.MagnitudeSquared);
			return EndPoint + offset;
		}
	}

	/// <summary>The length along the arc; the two chords through the intermediate point when the points are collinear.</summary>
	public override double Length => TryGetSweep(out Point3D centre, out _, out double sweep)
		? Point3D.Distance(centre, StartPoint) * sweep
		: Point3D.Distance(StartPoint, IntermedPoint) + Point3D.Distance(IntermedPoint, EndPoint);

	public override Segment3D WithStartPoint(Point3D startPoint) => new ArcSegment3D(startPoint, IntermedPoint, EndPoint);

	public override Segment3D WithEndPoint(Point3D endPoint) => new ArcSegment3D(StartPoint, IntermedPoint, endPoint);

	internal override void AddPointsAfterStart(List<Point3D> points, double maxArcAngle)
	{
		if (!TryGetSweep(out Point3D centre, out Vector3D axis, out double sweep))
		{
			points.Add(IntermedPoint);
			points.Add(EndPoint);
			return;
		}

		int count = Math.Max(2, (int)Math.Ceiling(sweep / maxArcAngle - 1e-9));
		Vector3D from = StartPoint - centre;
		for (int i = 1; i < count; i++)
		{
			// Rodrigues' rotation of the start radius about the axis; the axis is perpendicular to it.
			double angle = sweep * i / count;
			points.Add(centre + from * Math.Cos(angle) + (axis * from) * Math.Sin(angle));
		}
		points.Add(EndPoint);
	}

	/// <summary>
	/// The centre, the unit axis the arc turns counterclockwise about, and the sweep in (0, 2 pi]; false when the
	/// three points are collinear.
	/// </summary>
	private bool TryGetSweep(out Point3D centre, out Vector3D axis, out double sweep)
	{
		Vector3D normal = (IntermedPoint - StartPoint) * (EndPoint - StartPoint);
		centre = Center;
		axis = default;
		sweep = 0;
		if (!(normal.MagnitudeSquared > 0) || !double.IsFinite(centre.X + centre.Y + centre.Z))
			return false;

		// Seen along the normal of start, intermediate, end the arc turns counterclockwise, so its sweep
		// is the counterclockwise angle from start to end; equal ends give a full circle.
		axis = normal.Normalize;
		Vector3D from = StartPoint - centre;
		Vector3D to = EndPoint - centre;
		sweep = Math.Atan2((from * to) | axis, from | to);
		if (sweep <= 0)
			sweep += 2 * Math.PI;
		return true;
	}
}
