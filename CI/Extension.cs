using System;
using CI.Geometry3D;

namespace CI
{
	/// <summary>
	/// Comparisons of doubles within a tolerance, as static helpers and as extension methods.
	/// </summary>
	/// <remarks>
	/// The tolerance is absolute. Without one given, <see cref="Tolerance"/> (1e-10) is used.
	/// "Greater or equal" and "lesser or equal" accept values within the tolerance of the limit;
	/// "greater" and "lesser" need the difference to exceed it.
	/// </remarks>
	public static class Extension
	{
		/// <summary>The tolerance used when none is given.</summary>
		public const double Tolerance = 1e-10;

		/// <summary>True when |value| is within the tolerance of zero.</summary>
		public static bool IsZero(this double value, double tolerance = Tolerance)
			=> Math.Abs(value) <= tolerance;

		/// <summary>True when the two values differ by no more than the tolerance.</summary>
		public static bool IsEqual(this double value, double other, double tolerance = Tolerance)
			=> Math.Abs(value - other) <= tolerance;

		/// <summary>True when value is greater than other by more than the tolerance.</summary>
		public static bool IsGreater(this double value, double other, double tolerance = Tolerance)
			=> value - other > tolerance;

		/// <summary>True when value is greater than other or equal to it within the tolerance.</summary>
		public static bool IsGreaterOrEqual(this double value, double other, double tolerance = Tolerance)
			=> value - other >= -tolerance;

		/// <summary>True when value is lesser than other by more than the tolerance.</summary>
		public static bool IsLesser(this double value, double other, double tolerance = Tolerance)
			=> other - value > tolerance;

		/// <summary>True when value is lesser than other or equal to it within the tolerance.</summary>
		public static bool IsLesserOrEqual(this double value, double other, double tolerance = Tolerance)
			=> other - value >= -tolerance;

		/// <summary>The item as an array of one element.</summary>
		public static T[] AsArray<T>(this T item) => new[] { item };

		/// <summary>True when any coordinate of the point is NaN.</summary>
		public static bool IsNaN(this IPoint3D point)
			=> double.IsNaN(point.X) || double.IsNaN(point.Y) || double.IsNaN(point.Z);
	}
}
