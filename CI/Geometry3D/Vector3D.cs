using System;

namespace CI.Geometry3D
{
	/// <summary>
	/// A vector (direction and length) in 3D space.
	/// </summary>
	/// <remarks>
	/// <c>a * b</c> is the cross product, <c>a | b</c> the dot product, <c>a * k</c> scales.
	/// </remarks>
	public struct Vector3D
	{
		/// <summary>A vector with the given components.</summary>
		public Vector3D(double directionX, double directionY, double directionZ)
		{
			DirectionX = directionX;
			DirectionY = directionY;
			DirectionZ = directionZ;
		}

		/// <summary>A copy of another vector.</summary>
		public Vector3D(Vector3D source)
			: this(source.DirectionX, source.DirectionY, source.DirectionZ)
		{
		}

		/// <summary>X component.</summary>
		public double DirectionX { get; set; }

		/// <summary>Y component.</summary>
		public double DirectionY { get; set; }

		/// <summary>Z component.</summary>
		public double DirectionZ { get; set; }

		/// <summary>Length of the vector.</summary>
		public readonly double Magnitude
			=> Math.Sqrt(DirectionX * DirectionX + DirectionY * DirectionY + DirectionZ * DirectionZ);

		/// <summary>
		/// The vector of unit length in the same direction. A zero vector gives NaN components.
		/// </summary>
		public readonly Vector3D Normalize
		{
			get
			{
				double magnitude = Magnitude;
				return new Vector3D(DirectionX / magnitude, DirectionY / magnitude, DirectionZ / magnitude);
			}
		}

		/// <summary>
		/// True when the two vectors lie on one line (same or opposite direction): the sine of the
		/// angle between them is within <paramref name="tolerance"/>. A zero vector is collinear
		/// with any vector.
		/// </summary>
		public readonly bool IsCollinear(Vector3D other, double tolerance)
		{
			double lengths = Magnitude * other.Magnitude;
			if (lengths == 0.0)
			{
				return true;
			}

			return (this * other).Magnitude / lengths <= tolerance;
		}

		/// <summary>Cross product.</summary>
		public static Vector3D operator *(Vector3D a, Vector3D b)
			=> new Vector3D(
				a.DirectionY * b.DirectionZ - a.DirectionZ * b.DirectionY,
				a.DirectionZ * b.DirectionX - a.DirectionX * b.DirectionZ,
				a.DirectionX * b.DirectionY - a.DirectionY * b.DirectionX);

		/// <summary>Dot product.</summary>
		public static double operator |(Vector3D a, Vector3D b)
			=> a.DirectionX * b.DirectionX + a.DirectionY * b.DirectionY + a.DirectionZ * b.DirectionZ;

		/// <summary>The vector scaled by <paramref name="k"/>.</summary>
		public static Vector3D operator *(Vector3D a, double k)
			=> new Vector3D(a.DirectionX * k, a.DirectionY * k, a.DirectionZ * k);

		/// <summary>The vector scaled by <paramref name="k"/>.</summary>
		public static Vector3D operator *(double k, Vector3D a) => a * k;

		public static Vector3D operator /(Vector3D a, double k) => a * (1.0 / k);

		/// <summary>Sum of two vectors.</summary>
		public static Vector3D operator +(Vector3D a, Vector3D b)
			=> new Vector3D(a.DirectionX + b.DirectionX, a.DirectionY + b.DirectionY, a.DirectionZ + b.DirectionZ);

		/// <summary>Difference of two vectors.</summary>
		public static Vector3D operator -(Vector3D a, Vector3D b)
			=> new Vector3D(a.DirectionX - b.DirectionX, a.DirectionY - b.DirectionY, a.DirectionZ - b.DirectionZ);

		/// <summary>The opposite vector.</summary>
		public static Vector3D operator -(Vector3D a)
			=> new Vector3D(-a.DirectionX, -a.DirectionY, -a.DirectionZ);

		/// <inheritdoc/>
		public override readonly string ToString() => $"[{DirectionX}; {DirectionY}; {DirectionZ}]";
	}
}
