using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace CI.Geometry2D
{
	/// <summary>
	/// Builds the outlines of parametric cross-section shapes: closed polygons whose corners may be
	/// rounded, and the outlines of thin-walled sections from their centre-lines.
	/// </summary>
	public static class OutlineBuilder
	{
		/// <summary>
		/// A closed outline through the corners. A corner with a radius above zero is rounded by a
		/// circular arc tangent to both adjacent edges; this works the same for convex and concave
		/// corners.
		/// </summary>
		public static PolyLine2D Closed(IReadOnlyList<(double X, double Y, double R)> corners)
		{
			int n = corners.Count;
			if (n < 3)
			{
				throw new ArgumentException("An outline needs at least three corners.", nameof(corners));
			}

			var pieces = new List<(Point T1, Point? Mid, Point T2)>(n);
			for (int i = 0; i < n; i++)
			{
				var prev = corners[(i + n - 1) % n];
				var cur = corners[i];
				var next = corners[(i + 1) % n];
				pieces.Add(Round(new Point(prev.X, prev.Y), new Point(cur.X, cur.Y), new Point(next.X, next.Y), cur.R));
			}

			var polyline = new PolyLine2D(2 * n) { StartPoint = pieces[0].T2 };
			for (int i = 1; i <= n; i++)
			{
				var piece = pieces[i % n];
				AddLine(polyline, piece.T1);
				if (piece.Mid.HasValue)
				{
					polyline.Segments.Add(new CircularArcSegment2D(piece.T2, piece.Mid.Value));
				}
			}

			return polyline;
		}

		/// <summary>A closed outline through sharp corners.</summary>
		public static PolyLine2D Polygon(params (double X, double Y)[] corners)
			=> Closed(corners.Select(c => (c.X, c.Y, 0.0)).ToList());

		/// <summary>A circle of the given radius around (cx, cy), made of two half arcs.</summary>
		public static PolyLine2D Circle(double cx, double cy, double radius)
		{
			var circle = new PolyLine2D(2) { StartPoint = new Point(cx + radius, cy) };
			circle.Segments.Add(new CircularArcSegment2D(new Point(cx - radius, cy), new Point(cx, cy + radius)));
			circle.Segments.Add(new CircularArcSegment2D(new Point(cx + radius, cy), new Point(cx, cy - radius)));
			return circle;
		}

		/// <summary>An ellipse of the given width and height around (0, 0), as a polygon of 72 sides.</summary>
		public static PolyLine2D Ellipse(double width, double height)
		{
			const int sides = 72;
			var points = new List<(double, double, double)>(sides);
			for (int i = 0; i < sides; i++)
			{
				double angle = 2 * Math.PI * i / sides;
				points.Add((width / 2 * Math.Cos(angle), height / 2 * Math.Sin(angle), 0.0));
			}

			return Closed(points);
		}

		/// <summary>
		/// The outline of a thin-walled section of thickness <paramref name="thickness"/> whose
		/// centre-line runs through <paramref name="centreline"/>, with the inner bend radius
		/// <paramref name="innerRadius"/> at each inner point. The ends are cut square.
		/// </summary>
		public static PolyLine2D ThinWalledOpen(IReadOnlyList<Point> centreline, double thickness, double innerRadius)
		{
			int n = centreline.Count;
			if (n < 2)
			{
				throw new ArgumentException("A centre-line needs at least two points.", nameof(centreline));
			}

			double h = thickness / 2.0;
			var left = Offset(centreline, h, closed: false);
			var right = Offset(centreline, -h, closed: false);
			var corners = new List<(double X, double Y, double R)>(2 * n);
			for (int i = 0; i < n; i++)
			{
				double r = 0.0;
				if (i > 0 && i < n - 1 && innerRadius > 0)
				{
					// The left side is the inner one where the centre-line turns left.
					r = Turn(centreline[i - 1], centreline[i], centreline[i + 1]) > 0 ? innerRadius : innerRadius + thickness;
				}

				corners.Add((left[i].X, left[i].Y, r));
			}

			for (int i = n - 1; i >= 0; i--)
			{
				double r = 0.0;
				if (i > 0 && i < n - 1 && innerRadius > 0)
				{
					r = Turn(centreline[i - 1], centreline[i], centreline[i + 1]) > 0 ? innerRadius + thickness : innerRadius;
				}

				corners.Add((right[i].X, right[i].Y, r));
			}

			return Closed(corners);
		}

		/// <summary>
		/// The outer and inner outlines of a closed thin-walled section whose centre-line is the
		/// closed polygon <paramref name="centreline"/> (without repeating its first point).
		/// </summary>
		public static (PolyLine2D Outer, PolyLine2D Inner) ThinWalledClosed(IReadOnlyList<Point> centreline, double thickness, double innerRadius)
		{
			double h = thickness / 2.0;
			bool ccw = SignedArea(centreline) > 0;

			// For a counter-clockwise centre-line the right side (negative offset) is the outer one.
			var outerPoints = Offset(centreline, ccw ? -h : h, closed: true);
			var innerPoints = Offset(centreline, ccw ? h : -h, closed: true);
			double outerRadius = innerRadius > 0 ? innerRadius + thickness : 0.0;
			var outer = Closed(outerPoints.Select(p => (p.X, p.Y, outerRadius)).ToList());
			var inner = Closed(innerPoints.Select(p => (p.X, p.Y, innerRadius)).ToList());
			return (outer, inner);
		}

		/// <summary>The points of the outline with the arcs split into short chords.</summary>
		public static IList<Point> Discretize(IPolyLine2D polyline) => PointInsideRegion2D.Ring(polyline);

		/// <summary>The area-weighted centre of a region: its outline less its openings.</summary>
		public static Point Centroid(IRegion2D region)
		{
			double area = 0, sx = 0, sy = 0;
			Accumulate(Discretize(region.Outline), 1.0, ref area, ref sx, ref sy);
			foreach (IPolyLine2D opening in region.Openings)
			{
				Accumulate(Discretize(opening), -1.0, ref area, ref sx, ref sy);
			}

			return Math.Abs(area) < 1e-18 ? new Point(0, 0) : new Point(sx / area, sy / area);
		}

		/// <summary>Moves a region by (dx, dy).</summary>
		public static void Move(IRegion2D region, double dx, double dy)
		{
			Move(region.Outline, dx, dy);
			foreach (IPolyLine2D opening in region.Openings)
			{
				Move(opening, dx, dy);
			}
		}

		/// <summary>Mirrors a region about the vertical axis (x to -x) and/or the horizontal axis (y to -y).</summary>
		public static void Mirror(IRegion2D region, bool mirrorX, bool mirrorY)
		{
			if (!mirrorX && !mirrorY)
			{
				return;
			}

			Map(region.Outline, p => new Point(mirrorX ? -p.X : p.X, mirrorY ? -p.Y : p.Y));
			foreach (IPolyLine2D opening in region.Openings)
			{
				Map(opening, p => new Point(mirrorX ? -p.X : p.X, mirrorY ? -p.Y : p.Y));
			}
		}

		private static void Move(IPolyLine2D polyline, double dx, double dy)
			=> Map(polyline, p => new Point(p.X + dx, p.Y + dy));

		private static void Map(IPolyLine2D polyline, Func<Point, Point> map)
		{
			polyline.StartPoint = map(polyline.StartPoint);
			foreach (ISegment2D segment in polyline.Segments)
			{
				segment.EndPoint = map(segment.EndPoint);
				if (segment is CircularArcSegment2D arc)
				{
					arc.Point = map(arc.Point);
				}
			}
		}

		private static void Accumulate(IList<Point> ring, double sign, ref double area, ref double sx, ref double sy)
		{
			double a = 0, cx = 0, cy = 0;
			for (int i = 0; i < ring.Count; i++)
			{
				Point p = ring[i];
				Point q = ring[(i + 1) % ring.Count];
				double cross = p.X * q.Y - q.X * p.Y;
				a += cross;
				cx += (p.X + q.X) * cross;
				cy += (p.Y + q.Y) * cross;
			}

			// Orientation is taken out: every ring counts with its absolute area and the given sign.
			double s = a < 0 ? -1.0 : 1.0;
			area += sign * s * a / 2.0;
			sx += sign * s * cx / 6.0;
			sy += sign * s * cy / 6.0;
		}

		private static void AddLine(PolyLine2D polyline, Point to)
		{
			Point from = polyline.Segments.Count == 0 ? polyline.StartPoint : polyline.Segments[polyline.Segments.Count - 1].EndPoint;
			if ((to - from).Length > 1e-12)
			{
				polyline.Segments.Add(new LineSegment2D(to));
			}
		}

		private static (Point T1, Point? Mid, Point T2) Round(Point prev, Point cur, Point next, double radius)
		{
			Vector d1 = cur - prev;
			Vector d2 = next - cur;
			if (radius <= 0 || d1.Length < 1e-12 || d2.Length < 1e-12)
			{
				return (cur, null, cur);
			}

			d1.Normalize();
			d2.Normalize();
			double cos = Math.Clamp(-(d1 * d2), -1.0, 1.0);
			double half = Math.Acos(cos) / 2.0;
			if (half < 1e-9 || Math.Abs(half - Math.PI / 2) < 1e-9)
			{
				// Collinear edges: nothing to round.
				return (cur, null, cur);
			}

			double tangent = radius / Math.Tan(half);
			Point t1 = cur - d1 * tangent;
			Point t2 = cur + d2 * tangent;
			Vector bisector = -d1 + d2;
			bisector.Normalize();
			Point centre = cur + bisector * (radius / Math.Sin(half));
			Point mid = centre - bisector * radius;
			return (t1, mid, t2);
		}

		private static double Turn(Point a, Point b, Point c) => Vector.CrossProduct(b - a, c - b);

		private static double SignedArea(IReadOnlyList<Point> ring)
		{
			double a = 0;
			for (int i = 0; i < ring.Count; i++)
			{
				Point p = ring[i];
				Point q = ring[(i + 1) % ring.Count];
				a += p.X * q.Y - q.X * p.Y;
			}

			return a / 2.0;
		}

		/// <summary>
		/// The polyline moved sideways by <paramref name="distance"/> (to the left of the direction of
		/// travel for a positive distance), with mitred joins.
		/// </summary>
		private static List<Point> Offset(IReadOnlyList<Point> points, double distance, bool closed)
		{
			int n = points.Count;
			int segments = closed ? n : n - 1;
			var lines = new List<(Point P, Vector D)>(segments);
			for (int i = 0; i < segments; i++)
			{
				Point a = points[i];
				Point b = points[(i + 1) % n];
				Vector d = b - a;
				d.Normalize();
				var normal = new Vector(-d.Y, d.X);
				lines.Add((a + normal * distance, d));
			}

			var result = new List<Point>(n);
			for (int i = 0; i < n; i++)
			{
				if (!closed && i == 0)
				{
					result.Add(lines[0].P);
				}
				else if (!closed && i == n - 1)
				{
					var last = lines[segments - 1];
					result.Add(points[n - 1] + (last.P - points[n - 2]));
				}
				else
				{
					var before = lines[(i - 1 + segments) % segments];
					var after = lines[i % segments];
					result.Add(Intersect(before.P, before.D, after.P, after.D) ?? after.P);
				}
			}

			return result;
		}

		private static Point? Intersect(Point p1, Vector d1, Point p2, Vector d2)
		{
			double denominator = Vector.CrossProduct(d1, d2);
			if (Math.Abs(denominator) < 1e-12)
			{
				return null;
			}

			double t = Vector.CrossProduct(p2 - p1, d2) / denominator;
			return p1 + d1 * t;
		}
	}
}
