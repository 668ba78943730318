using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace CI.Geometry2D
{
	/// <summary>
	/// Recognition of the shape of a region from its outline.
	/// </summary>
	public static class RegionRecognition
	{
		/// <summary>
		/// Finds the centre line of an open thin-walled (cold-formed) section from the closed
		/// outline of its wall.
		/// </summary>
		/// <remarks>
		/// Such an outline runs along one face of the wall, crosses the wall at one end (an edge as
		/// long as the thickness), comes back along the other face and crosses the wall at the other
		/// end. The two end edges are the edges whose length equals <paramref name="thickness"/>
		/// within <paramref name="tolerance"/>; there must be exactly two. The centre line runs from
		/// the middle of one end edge to the middle of the other, along the first face offset by
		/// half the thickness into the wall; its corners are where the offset edges meet. The
		/// result is checked: the middle of each edge of the other face must lie half the thickness
		/// from the centre line, within the tolerance.
		/// </remarks>
		/// <param name="outline">Closed outline of the wall.</param>
		/// <param name="thickness">Thickness of the wall.</param>
		/// <param name="centerlines">Gets the centre line, one chain of straight segments.</param>
		/// <param name="tolerance">Tolerance of the lengths and distances.</param>
		/// <returns>False when the outline is not that of an open thin-walled section.</returns>
		public static bool TryGetCenterlineOfOpenCFSection(IPolyLine2D outline, double thickness, ref IList<IPolyLine2D> centerlines, double tolerance)
		{
			List<Point> points = PointInsideRegion2D.Ring(outline).ToList();
			if (points.Count > 1 && (points[points.Count - 1] - points[0]).Length <= tolerance)
			{
				points.RemoveAt(points.Count - 1);
			}

			int n = points.Count;
			if (n < 4 || thickness <= 0)
			{
				return false;
			}

			if (SignedArea(points) < 0)
			{
				points.Reverse();
			}

			List<int> caps = Enumerable.Range(0, n)
				.Where(i => Math.Abs((points[(i + 1) % n] - points[i]).Length - thickness) <= tolerance)
				.ToList();
			if (caps.Count != 2)
			{
				return false;
			}

			List<int> faceA = EdgesBetween(caps[0], caps[1], n);
			List<int> faceB = EdgesBetween(caps[1], caps[0], n);
			if (faceA.Count == 0 || faceB.Count == 0)
			{
				return false;
			}

			// With the outline counter-clockwise the wall lies left of each edge.
			double half = thickness / 2.0;
			var centre = new List<Point> { Middle(points, caps[0], n) };
			for (int k = 0; k + 1 < faceA.Count; k++)
			{
				(Point p1, Vector d1) = Offset(points, faceA[k], n, half);
				(Point p2, Vector d2) = Offset(points, faceA[k + 1], n, half);
				double denominator = Vector.CrossProduct(d1, d2);
				if (Math.Abs(denominator) <= 1e-12 * d1.Length * d2.Length)
				{
					centre.Add(p2);
					continue;
				}

				double s = Vector.CrossProduct(p2 - p1, d2) / denominator;
				centre.Add(p1 + d1 * s);
			}

			centre.Add(Middle(points, caps[1], n));

			var chain = new PolyLine2D(centre.Count - 1) { StartPoint = centre[0] };
			foreach (Point point in centre.Skip(1))
			{
				chain.Segments.Add(new LineSegment2D(point));
			}

			foreach (int edge in faceB)
			{
				Point middle = Middle(points, edge, n);
				double distance = Enumerable.Range(1, centre.Count - 1).Min(i => PointInsideRegion2D.Distance(middle, centre[i - 1], centre[i]));
				if (Math.Abs(distance - half) > tolerance)
				{
					return false;
				}
			}

			centerlines = new List<IPolyLine2D> { chain };
			return true;
		}

		private static List<int> EdgesBetween(int from, int to, int n)
		{
			var edges = new List<int>();
			for (int i = (from + 1) % n; i != to; i = (i + 1) % n)
			{
				edges.Add(i);
			}

			return edges;
		}

		private static Point Middle(IList<Point> points, int edge, int n)
		{
			Point a = points[edge], b = points[(edge + 1) % n];
			return new Point((a.X + b.X) / 2, (a.Y + b.Y) / 2);
		}

		/// <summary>The edge moved by <paramref name="distance"/> to its left: a point of it and its direction.</summary>
		private static (Point, Vector) Offset(IList<Point> points, int edge, int n, double distance)
		{
			Point a = points[edge];
			Vector d = points[(edge + 1) % n] - a;
			var left = new Vector(-d.Y, d.X);
			left.Normalize();
			return (a + left * distance, d);
		}

		private static double SignedArea(IList<Point> points)
		{
			double area = 0;
			for (int i = 0; i < points.Count; i++)
			{
				Point a = points[i], b = points[(i + 1) % points.Count];
				area += a.X * b.Y - b.X * a.Y;
			}

			return area / 2;
		}
	}
}
