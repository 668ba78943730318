namespace PrideZa.Geometry;

/// <summary>A point in model space, in double precision.</summary>
public readonly struct Point3D : IEquatable<Point3D>
{
	public Point3D(double x, double y, double z)
	{
		X = x;
		Y = y;
		Z = z;
	}

	public double X { get; }

	public double Y { get; }

	public double Z { get; }

	/// <summary>The straight distance between two points.</summary>
	public static double Distance(Point3D a, Point3D b) => Math.Sqrt(DistanceSquared(a, b));

	/// <summary>The squared distance between two points, cheaper than <see cref="Distance"/> where only an order is wanted.</summary>
	public static double DistanceSquared(Point3D a, Point3D b)
	{
		double dx = b.X - a.X, dy = b.Y - a.Y, dz = b.Z - a.Z;
		return dx * dx + dy * dy + dz * dz;
	}

	/// <summary>The vector leading from <paramref name="b"/> to <paramref name="a"/>.</summary>
	public static Vector3D operator -(Point3D a, Point3D b) => new(a.X - b.X, a.Y - b.Y, a.Z - b.Z);

	public static Point3D operator +(Point3D point, Vector3D vector) => new(point.X + vector.DirectionX, point.Y + vector.DirectionY, point.Z + vector.DirectionZ);

	public static Point3D operator -(Point3D point, Vector3D vector) => new(point.X - vector.DirectionX, point.Y - vector.DirectionY, point.Z - vector.DirectionZ);

	/// <summary>Exact comparison of the coordinates.</summary>
	public static bool operator ==(Point3D a, Point3D b) => a.Equals(b);

	public static bool operator !=(Point3D a, Point3D b) => !a.Equals(b);

	public bool Equals(Point3D other) => X.Equals(other.X) && Y.Equals(other.Y) && Z.Equals(other.Z);

	public override bool Equals(object? obj) => obj is Point3D other && Equals(other);

	public override int GetHashCode() => HashCode.Combine(X, Y, Z);
}
