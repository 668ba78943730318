namespace PrideZa.Geometry;

/// <summary>A point in a plane, such as a cross-section or a plate outline in its own coordinates.</summary>
public readonly struct Point2D : IEquatable<Point2D>
{
	public Point2D(double x, double y)
	{
		X = x;
		Y = y;
	}

	public double X { get; }

	public double Y { get; }

	public static double Distance(Point2D a, Point2D b)
	{
		double dx = b.X - a.X, dy = b.Y - a.Y;
		return Math.Sqrt(dx * dx + dy * dy);
	}

	/// <summary>The vector leading from <paramref name="b"/> to <paramref name="a"/>.</summary>
	public static Vector2D operator -(Point2D a, Point2D b) => new(a.X - b.X, a.Y - b.Y);

	public static Point2D operator +(Point2D point, Vector2D vector) => new(point.X + vector.X, point.Y + vector.Y);

	/// <summary>Exact comparison of the coordinates.</summary>
	public static bool operator ==(Point2D a, Point2D b) => a.Equals(b);

	public static bool operator !=(Point2D a, Point2D b) => !a.Equals(b);

	public bool Equals(Point2D other) => X.Equals(other.X) && Y.Equals(other.Y);

	public override bool Equals(object? obj) => obj is Point2D other && Equals(other);

	public override int GetHashCode() => HashCode.Combine(X, Y);
}
