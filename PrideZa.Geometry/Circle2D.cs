namespace PrideZa.Geometry;

/// <summary>Circle constructions in the plane.</summary>
public static class Circle2D
{
	/// <summary>
	/// The centre of the circle through the three points of <paramref name="arc"/>; false when they are
	/// collinear or coincide, so no circle passes through them.
	/// </summary>
	public static bool TryArcCentre(ArcSegment2D arc, out Point2D centre)
	{
		ArgumentNullException.ThrowIfNull(arc);
		// Circumcentre relative to the start point, which keeps the products small far from the origin.
		Point2D a = arc.StartPoint;
		Vector2D b = arc.IntermedPoint - a;
		Vector2D c = arc.EndPoint - a;
		double d = 2 * Vector2D.CrossProduct(b, c);
		double scale = (b.X * b.X + b.Y * b.Y) + (c.X * c.X + c.Y * c.Y);
		// A determinant tiny against the squared lengths means the points are (nearly) collinear.
		if (!(Math.Abs(d) > 1e-12 * scale))
		{
			centre = default;
			return false;
		}

		double bb = b.X * b.X + b.Y * b.Y;
		double cc = c.X * c.X + c.Y * c.Y;
		double ux = (c.Y * bb - b.Y * cc) / d;
		double uy = (b.X * cc - c.X * bb) / d;
		centre = new Point2D(a.X + ux, a.Y + uy);
		return true;
	}
}
