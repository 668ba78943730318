using PrideZa.Geometry;

namespace PrideZa.Common.MeshGeometry.Triangulation;

/// <summary>The orientation and containment tests the triangulation rests on.</summary>
internal static class Predicates
{
	/// <summary>
	/// Twice the signed area of the triangle <paramref name="a"/>, <paramref name="b"/>, <paramref name="c"/>:
	/// positive when the three turn counterclockwise, negative clockwise, zero when they are collinear.
	/// </summary>
	public static double Orientation(Point2D a, Point2D b, Point2D c) => Vector2D.CrossProduct(b - a, c - a);

	/// <summary>
	/// Whether <paramref name="p"/> lies inside the triangle or on its boundary, whichever way the triangle turns.
	/// </summary>
	public static bool InTriangle(Point2D a, Point2D b, Point2D c, Point2D p)
	{
		double ab = Orientation(a, b, p), bc = Orientation(b, c, p), ca = Orientation(c, a, p);
		// Inside means on the same side of every edge; zero puts the point on an edge's line.
		return (ab >= 0 && bc >= 0 && ca >= 0) || (ab <= 0 && bc <= 0 && ca <= 0);
	}

	/// <summary>Whether <paramref name="point"/> lies inside the closed ring <paramref name="polygon"/> (even-odd rule).</summary>
	public static bool Contains(IReadOnlyList<Point2D> polygon, Point2D point)
	{
		bool inside = false;
		for (int i = 0, j = polygon.Count - 1; i < polygon.Count; j = i++)
		{
			Point2D a = polygon[i], b = polygon[j];
			// An edge counts when it straddles the horizontal line through the point (one end strictly above)
			// and crosses it to the right of the point.
			if ((a.Y > point.Y) != (b.Y > point.Y)
				&& point.X < a.X + (point.Y - a.Y) * (b.X - a.X) / (b.Y - a.Y))
			{
				inside = !inside;
			}
		}
		return inside;
	}
}
