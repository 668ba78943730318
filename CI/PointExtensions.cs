using System.Windows;

namespace CI
{
	/// <summary>
	/// Comparisons of 2D points.
	/// </summary>
	public static class PointExtensions
	{
		/// <summary>Whether both coordinates of the points differ by at most <paramref name="tolerance"/>.</summary>
		public static bool IsEqualWithTolerance(this Point point, Point other, double tolerance)
			=> point.X.IsEqual(other.X, tolerance) && point.Y.IsEqual(other.Y, tolerance);
	}
}
