using System;

namespace CI.Geometry3D
{
	/// <summary>
	/// Results of <see cref="BoundingBox3D.IsPointInside"/>.
	/// </summary>
	public static class PointInsideStates
	{
		/// <summary>The point lies outside.</summary>
		public const int Outside = 0;

		/// <summary>The point lies inside.</summary>
		public const int Inside = 1;

		/// <summary>The point lies on the boundary (within the tolerance).</summary>
		public const int OnBoundary = 2;
	}

	/// <summary>
	/// An axis-aligned box that grows to hold the points given to it.
	/// </summary>
	public class BoundingBox3D
	{
		/// <summary>An empty box: minimum at +∞, maximum at -∞, until a point is added.</summary>
		public BoundingBox3D()
		{
			MinimumValue = new Point3D(double.PositiveInfinity, double.PositiveInfinity, double.PositiveInfinity);
			MaximumValue = new Point3D(double.NegativeInfinity, double.NegativeInfinity, double.NegativeInfinity);
		}

		/// <summary>The corner with the least coordinates.</summary>
		public Point3D MinimumValue { get; }

		/// <summary>The corner with the greatest coordinates.</summary>
		public Point3D MaximumValue { get; }

		/// <summary>Size of the box along X.</summary>
		public double Length => MaximumValue.X - MinimumValue.X;

		/// <summary>Grows the box to hold <paramref name="point"/>.</summary>
		public void Inflate(IPoint3D point)
		{
			MinimumValue.X = Math.Min(MinimumValue.X, point.X);
			MinimumValue.Y = Math.Min(MinimumValue.Y, point.Y);
			MinimumValue.Z = Math.Min(MinimumValue.Z, point.Z);
			MaximumValue.X = Math.Max(MaximumValue.X, point.X);
			MaximumValue.Y = Math.Max(MaximumValue.Y, point.Y);
			MaximumValue.Z = Math.Max(MaximumValue.Z, point.Z);
		}

		/// <summary>
		/// Where <paramref name="point"/> lies: one of <see cref="PointInsideStates"/>. A point
		/// within <see cref="Extension.Tolerance"/> of a face counts as on the boundary.
		/// </summary>
		public int IsPointInside(IPoint3D point)
		{
			int x = Compare(point.X, MinimumValue.X, MaximumValue.X);
			int y = Compare(point.Y, MinimumValue.Y, MaximumValue.Y);
			int z = Compare(point.Z, MinimumValue.Z, MaximumValue.Z);
			if (x == PointInsideStates.Outside || y == PointInsideStates.Outside || z == PointInsideStates.Outside)
			{
				return PointInsideStates.Outside;
			}

			if (x == PointInsideStates.OnBoundary || y == PointInsideStates.OnBoundary || z == PointInsideStates.OnBoundary)
			{
				return PointInsideStates.OnBoundary;
			}

			return PointInsideStates.Inside;
		}

		private static int Compare(double value, double min, double max)
		{
			if (value.IsLesser(min) || value.IsGreater(max))
			{
				return PointInsideStates.Outside;
			}

			if (value.IsEqual(min) || value.IsEqual(max))
			{
				return PointInsideStates.OnBoundary;
			}

			return PointInsideStates.Inside;
		}
	}
}
