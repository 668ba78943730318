namespace PrideZa.Geometry;

/// <summary>One piece of a <see cref="PolyLine2D"/>: a straight line or a circular arc.</summary>
public abstract class Segment2D : IEquatable<Segment2D>
{
	protected Segment2D(Point2D startPoint, Point2D endPoint)
	{
		StartPoint = startPoint;
		EndPoint = endPoint;
	}

	public Point2D StartPoint { get; }

	public Point2D EndPoint { get; }

	/// <summary>
	/// The points of the segment after its start, up to and including its end; arcs are divided into
	/// chords spanning at most <paramref name="maxArcAngle"/> radians each.
	/// </summary>
	internal abstract void AddPointsAfterStart(List<Point2D> points, double maxArcAngle);

	public virtual bool Equals(Segment2D? other) =>
		other is not null && other.GetType() == GetType() && StartPoint == other.StartPoint && EndPoint == other.EndPoint;

	public override bool Equals(object? obj) => Equals(obj as Segment2D);

	public override int GetHashCode() => HashCode.Combine(GetType(), StartPoint, EndPoint);
}

/// <summary>A straight segment.</summary>
public sealed class LineSegment2D : Segment2D
{
	public LineSegment2D(Point2D startPoint, Point2D endPoint)
		: base(startPoint, endPoint)
	{
	}

	internal override void AddPointsAfterStart(List<Point2D> points, double maxArcAngle) => points.Add(EndPoint);
}

/// <summary>A circular arc through three points: it runs from its start through the intermediate point to its end.</summary>
public sealed class ArcSegment2D : Segment2D
{
	public ArcSegment2D(Point2D startPoint, Point2D intermedPoint, Point2D endPoint)
		: base(startPoint, endPoint)
	{
		IntermedPoint = intermedPoint;
	}

	/// <summary>A point of the arc between its ends, which fixes its bulge.</summary>
	public Point2D IntermedPoint { get; }

	/// <summary>The radius of the circle through the three points; infinite when they are collinear.</summary>
	public double CircumRadius => Circle2D.TryArcCentre(this, out Point2D centre) ? Point2D.Distance(centre, StartPoint) : double.PositiveInfinity;

	/// <summary>
	/// The signed angle the arc sweeps about its centre, positive counterclockwise, in (-2 pi, 2 pi]; equal
	/// ends give a full circle.
	/// </summary>
	internal static double Sweep(ArcSegment2D arc, Point2D centre)
	{
		double start = Math.Atan2(arc.StartPoint.Y - centre.Y, arc.StartPoint.X - centre.X);
		double end = Math.Atan2(arc.EndPoint.Y - centre.Y, arc.EndPoint.X - centre.X);
		// The intermediate point decides the direction: the arc runs counterclockwise exactly when
		// the triangle start, intermediate, end does.
		bool counterClockwise = Vector2D.CrossProduct(arc.IntermedPoint - arc.StartPoint, arc.EndPoint - arc.StartPoint) > 0;
		double sweep = end - start;
		if (counterClockwise)
		{
			while (sweep <= 0)
				sweep += 2 * Math.PI;
		}
		else
		{
			while (sweep >= 0)
				sweep -= 2 * Math.PI;
		}
		return sweep;
	}

	internal override void AddPointsAfterStart(List<Point2D> points, double maxArcAngle)
	{
		if (!Circle2D.TryArcCentre(this, out Point2D centre))
		{
			// Collinear points make no circle: the arc is its chord.
			points.Add(EndPoint);
			return;
		}

		double radius = Point2D.Distance(centre, StartPoint);
		double start = Math.Atan2(StartPoint.Y - centre.Y, StartPoint.X - centre.X);
		double sweep = Sweep(this, centre);
		int count = Math.Max(1, (int)Math.Ceiling(Math.Abs(sweep) / maxArcAngle - 1e-9));
		for (int i = 1; i < count; i++)
		{
			double angle = start + sweep * i / count;
			points.Add(new Point2D(centre.X + radius * Math.Cos(angle), centre.Y + radius * Math.Sin(angle)));
		}
		// The end is taken as given, so neighbouring segments stay joined despite rounding.
		points.Add(EndPoint);
	}

	public override bool Equals(Segment2D? other) => base.Equals(other) && IntermedPoint == ((ArcSegment2D)other!).IntermedPoint;

	public override int GetHashCode() => HashCode.Combine(base.GetHashCode(), IntermedPoint);
}
