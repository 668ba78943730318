namespace PrideZa.Geometry;

/// <summary>
/// A direction and length in model space. <c>*</c> of two vectors is their cross product and <c>|</c>
/// their dot product.
/// </summary>
public readonly struct Vector3D : IEquatable<Vector3D>
{
	public Vector3D(double directionX, double directionY, double directionZ)
	{
		DirectionX = directionX;
		DirectionY = directionY;
		DirectionZ = directionZ;
	}

	public double DirectionX { get; }

	public double DirectionY { get; }

	public double DirectionZ { get; }

	public double Magnitude => Math.Sqrt(MagnitudeSquared);

	public double MagnitudeSquared => DirectionX * DirectionX + DirectionY * DirectionY + DirectionZ * DirectionZ;

	/// <summary>The vector scaled to unit length; a zero vector gives NaN components.</summary>
	public Vector3D Normalize => this / Magnitude;

	public static Vector3D operator +(Vector3D a, Vector3D b) => new(a.DirectionX + b.DirectionX, a.DirectionY + b.DirectionY, a.DirectionZ + b.DirectionZ);

	public static Vector3D operator -(Vector3D a, Vector3D b) => new(a.DirectionX - b.DirectionX, a.DirectionY - b.DirectionY, a.DirectionZ - b.DirectionZ);

	public static Vector3D operator -(Vector3D a) => new(-a.DirectionX, -a.DirectionY, -a.DirectionZ);

	public static Vector3D operator *(Vector3D a, double factor) => new(a.DirectionX * factor, a.DirectionY * factor, a.DirectionZ * factor);

	public static Vector3D operator *(double factor, Vector3D a) => a * factor;

	public static Vector3D operator /(Vector3D a, double divisor) => new(a.DirectionX / divisor, a.DirectionY / divisor, a.DirectionZ / divisor);

	/// <summary>The cross product: perpendicular to both, right-handed, as long as the parallelogram they span is large.</summary>
	public static Vector3D operator *(Vector3D a, Vector3D b) => new(
		a.DirectionY * b.DirectionZ - a.DirectionZ * b.DirectionY,
		a.DirectionZ * b.DirectionX - a.DirectionX * b.DirectionZ,
		a.DirectionX * b.DirectionY - a.DirectionY * b.DirectionX);

	/// <summary>The length of the vector, as <see cref="Magnitude"/>.</summary>
	public static double operator ~(Vector3D a) => a.Magnitude;

	/// <summary>The dot product.</summary>
	public static double operator |(Vector3D a, Vector3D b) => a.DirectionX * b.DirectionX + a.DirectionY * b.DirectionY + a.DirectionZ * b.DirectionZ;

	/// <summary>Exact comparison of the components.</summary>
	public static bool operator ==(Vector3D a, Vector3D b) => a.Equals(b);

	public static bool operator !=(Vector3D a, Vector3D b) => !a.Equals(b);

	public bool Equals(Vector3D other) => DirectionX.Equals(other.DirectionX) && DirectionY.Equals(other.DirectionY) && DirectionZ.Equals(other.DirectionZ);

	public override bool Equals(object? obj) => obj is Vector3D other && Equals(other);

	public override int GetHashCode() => HashCode.Combine(DirectionX, DirectionY, DirectionZ);
}
