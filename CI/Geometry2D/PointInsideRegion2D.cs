using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace CI.Geometry2D
{
	/// <summary>
	/// Whether a point lies in a region: inside its outline and outside each of its openings.
	/// </summary>
	public static class PointInsideRegion2D
	{
		/// <summary>Step (degrees) to which arcs are divided for the test.</summary>
		private const double ArcStepDegrees = 5.0;

		/// <summary>
		/// True when <paramref name="point"/> lies inside <paramref name="region"/>. A point within
		/// <paramref name="tolerance"/> of the outline or of an opening counts as inside when
		/// <paramref name="boundaryIsInside"/> is true, as outside otherwise.
		/// </summary>
		public static bool IsInside(IRegion2D region, ref Point point, bool boundaryIsInside, double tolerance)
		{
			IList<Point> outline = Ring(region.Outline);
			if (OnBoundary(outline, point, tolerance))
			{
				return boundaryIsInside;
			}

			if (!InRing(outline, point))
			{
				return false;
			}

			foreach (IPolyLine2D opening in region.Openings)
			{
				IList<Point> hole = Ring(opening);
				if (OnBoundary(hole, point, tolerance))
				{
					return boundaryIsInside;
				}

				if (InRing(hole, point))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>The vertices of a polyline, arcs divided into straight parts.</summary>
		internal static IList<Point> Ring(IPolyLine2D polyline)
		{
			var points = new Polygon2D { polyline.StartPoint };
			Point from = polyline.StartPoint;
			foreach (ISegment2D segment in polyline.Segments)
			{
				int parts = segment switch
				{
					CircularArcSegment2D arc => Math.Max(2, (int)Math.Ceiling(arc.GetAngle(ref from) / ArcStepDegrees)),
					ParabolicArcSegment2D parabolic => Math.Max(4, (int)Math.Ceiling(Math.Abs(parabolic.GetAngle(ref from)) / ArcStepDegrees)),
					_ => 1,
				};
				for (int i = 1; i < parts; i++)
				{
					points.Add(segment.GetPointOnSegment(ref from, (double)i / parts));
				}

				points.Add(segment.EndPoint);
				from = segment.EndPoint;
			}

			return points;
		}

		/// <summary>Even-odd ray test of a point against a closed ring of vertices.</summary>
		private static bool InRing(IList<Point> ring, Point p)
		{
			bool inside = false;
			for (int i = 0, j = ring.Count - 1; i < ring.Count; j = i++)
			{
				Point a = ring[i], b = ring[j];
				if ((a.Y > p.Y) != (b.Y > p.Y) && p.X < (b.X - a.X) * (p.Y - a.Y) / (b.Y - a.Y) + a.X)
				{
					inside = !inside;
				}
			}

			return inside;
		}

		private static bool OnBoundary(IList<Point> ring, Point p, double tolerance)
			=> ring.Select((a, i) => Distance(p, a, ring[(i + 1) % ring.Count])).Any(d => d <= tolerance);

		/// <summary>Distance of a point from the straight segment a–b.</summary>
		internal static double Distance(Point p, Point a, Point b)
		{
			Vector ab = b - a;
			double lengthSquared = ab.LengthSquared;
			double t = lengthSquared == 0 ? 0 : Math.Clamp(Vector.Multiply(p - a, ab) / lengthSquared, 0, 1);
			return (p - (a + ab * t)).Length;
		}
	}
}
