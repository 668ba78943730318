namespace PrideZa.CssData.Shapes;

/// <summary>
/// Circular arc geometry helpers.
/// </summary>
public static class CircularArcSegmentGeometry
{
	// A coincident start/end point has no supporting circle and is returned unchanged.
	private const double Tolerance = 1e-10;

	/// <summary>
	/// Finds the intermediate point for an SVG arc spanning from <paramref name="start"/> to
	/// <paramref name="arc"/>.<see cref="CircularArcSegment.EndPoint"/>. SVG 1.1 Appendix F.6.5 selects one of the two branches
	/// of the center-form circle that passes through both points; the large-arc and sweep flags select the matching minor or
	/// reflex branch before the midpoint of that angular span is returned.
	/// </summary>
	public static Point2D PointOnArc(Point2D start, CircularArcSegment arc)
	{
		Point2D end = arc.EndPoint;
		bool large = arc.LargeArcFlag != 0d;
		bool sweep = arc.SweepFlag != 0d;
		double radius = arc.Radius;

		double dx = (start.X - end.X) / 2;
		double dy = (start.Y - end.Y) / 2;
		if (Math.Abs(dx) < Tolerance && Math.Abs(dy) < Tolerance)
			return start;
		double halfChord = Math.Sqrt(dx * dx + dy * dy);
		// A radius shorter than half the chord is enlarged to the smallest circle
		// through both points.
		if (radius < halfChord)
			radius = halfChord;
		// Max guards against a tiny negative from rounding when the radius was just raised to the
		// half chord.
		double height = Math.Sqrt(Math.Max(0, radius * radius - halfChord * halfChord));
		// SVG: sweep alternates the bulge side; large-arc alternates the circle branch.
		if (large == sweep)
			height = -height;

		double mx = (start.X + end.X) / 2;
		double my = (start.Y + end.Y) / 2;
		// (dy, -dx) / halfChord is a unit normal to the chord, so the center lies height away from
		// the chord midpoint.
		double cx = mx + height * dy / halfChord;
		double cy = my - height * dx / halfChord;

		double startAngle = Math.Atan2(start.Y - cy, start.X - cx);
		double endAngle = Math.Atan2(end.Y - cy, end.X - cx);
		double mid;
		if (sweep)
		{
			// Unwraps so the increasing-angle span lies in (0, 2π]; the decreasing branch below
			// mirrors this.
			if (endAngle <= startAngle)
				endAngle += 2 * Math.PI;
			double span = endAngle - startAngle;
			if (large ? span < Math.PI : span > Math.PI)
			{
				span = 2 * Math.PI - span;
				mid = startAngle - span / 2;
			}
			else
			{
				mid = (startAngle + endAngle) / 2;
			}
		}
		else
		{
			if (startAngle <= endAngle)
				startAngle += 2 * Math.PI;
			double span = startAngle - endAngle;
			if (large ? span < Math.PI : span > Math.PI)
			{
				span = 2 * Math.PI - span;
				mid = endAngle + span / 2;
			}
			else
			{
				mid = (startAngle + endAngle) / 2;
			}
		}

		return new Point2D(cx + radius * Math.Cos(mid), cy + radius * Math.Sin(mid));
	}

	/// <summary>
	/// Builds the unique circular arc through three non-collinear points. The bulge side is
	/// encoded by comparing the two positive angles that run from the first chord towards the
	/// through point and towards the final point about the circle center.
	/// </summary>
	public static CircularArcSegment? Through(Point2D start, Point2D through, Point2D end)
	{
		double x1 = start.X, y1 = start.Y;
		double x2 = through.X, y2 = through.Y;
		double x3 = end.X, y3 = end.Y;

		// Signed triangle area: near zero for collinear points (no unique circle).
		double d = 2 * (x1 * (y2 - y3) + x2 * (y3 - y1) + x3 * (y1 - y2));
		if (Math.Abs(d) < Tolerance)
			return null;

		double magnitude1 = x1 * x1 + y1 * y1;
		double magnitude2 = x2 * x2 + y2 * y2;
		double magnitude3 = x3 * x3 + y3 * y3;
		// Circumcenter: for (0,0), (1,1), (2,0), d = -4 and the center is (1,0) with radius 1.
		double centerX = (magnitude1 * (y2 - y3) + magnitude2 * (y3 - y1) + magnitude3 * (y1 - y2)) / d;
		double centerY = (magnitude1 * (x3 - x2) + magnitude2 * (x1 - x3) + magnitude3 * (x2 - x1)) / d;
		double radius = Math.Sqrt((x1 - centerX) * (x1 - centerX) + (y1 - centerY) * (y1 - centerY));

		double startAngle = Math.Atan2(y1 - centerY, x1 - centerX);
		double throughAngle = PositiveAngle(Math.Atan2(y2 - centerY, x2 - centerX) - startAngle);
		double endAngle = PositiveAngle(Math.Atan2(y3 - centerY, x3 - centerX) - startAngle);
		// Both angles run counterclockwise from the start in [0, 2π); sweep is set when the
		// through point comes before the end.
		bool sweep = throughAngle < endAngle;
		double span = sweep ? endAngle : 2 * Math.PI - endAngle;
		// Spans over π set the large-arc flag.
		return new CircularArcSegment(radius, span > Math.PI ? 1d : 0d, sweep ? 1d : 0d, end);
	}

	private static double PositiveAngle(double angle)
	{
		double turn = 2 * Math.PI;
		// % keeps the dividend's sign, so adding a turn maps -π/2 to 3π/2.
		return ((angle % turn) + turn) % turn;
	}
}
