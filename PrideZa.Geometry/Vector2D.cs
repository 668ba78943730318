namespace PrideZa.Geometry;

/// <summary>A direction and length in a plane.</summary>
public readonly struct Vector2D
{
	public Vector2D(double x, double y)
	{
		X = x;
		Y = y;
	}

	public double X { get; }

	public double Y { get; }

	/// <summary>The z component of the cross product: positive when <paramref name="b"/> turns counterclockwise from <paramref name="a"/>.</summary>
	public static double CrossProduct(Vector2D a, Vector2D b) => a.X * b.Y - a.Y * b.X;

	public static Vector2D operator *(double factor, Vector2D vector) => new(factor * vector.X, factor * vector.Y);
}
