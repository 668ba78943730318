using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace CI.GiCL2D
{
	/// <summary>
	/// A 2D shape of the scene as closed polylines: the first the outline, the others openings.
	/// </summary>
	public class Path2D
	{
		/// <summary>One polyline of a path, its points in order.</summary>
		public class Polyline
		{
			public Polyline()
			{
			}

			public Polyline(IEnumerable<Point> points)
			{
				Points.AddRange(points);
			}

			public List<Point> Points { get; } = new List<Point>();

			/// <summary>A copy of the polyline, its points in reverse order when <paramref name="reverse"/>.</summary>
			public Polyline Clone(bool reverse)
			{
				return new Polyline(reverse ? Enumerable.Reverse(Points) : Points);
			}

			/// <summary>True when the points run clockwise (the signed area is negative, y pointing up).</summary>
			public bool IsClockwise()
			{
				double area = 0.0;
				for (int i = 0; i < Points.Count; i++)
				{
					Point a = Points[i];
					Point b = Points[(i + 1) % Points.Count];
					area += (a.X * b.Y) - (b.X * a.Y);
				}

				return area < 0.0;
			}
		}

		public List<Polyline> Polylines { get; } = new List<Polyline>();

		public void AddPolyline(Polyline polyline)
		{
			Polylines.Add(polyline);
		}

		/// <summary>The smallest rectangle holding every point of the path (empty at the origin for no points).</summary>
		public Rect2D MakeBoundary()
		{
			List<Point> points = Polylines.SelectMany(p => p.Points).ToList();
			if (points.Count == 0)
			{
				return new Rect2D(0.0, 0.0, 0.0, 0.0);
			}

			double minX = points.Min(p => p.X);
			double minY = points.Min(p => p.Y);
			return new Rect2D(minX, minY, points.Max(p => p.X) - minX, points.Max(p => p.Y) - minY);
		}

		/// <summary>True for a null path or one without points.</summary>
		public static bool IsNullOrEmpty(Path2D path)
		{
			return path == null || path.Polylines.All(p => p.Points.Count == 0);
		}
	}
}
