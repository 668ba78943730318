using CI.Geometry3D;

namespace SyneLin.ConnectionCalculator
{
	public static partial class AnalyticGeometryCalculator
	{
		/// <summary>The WPF point (a corner of a cross-section's bounds) as a 3D point in its plane (z = 0).</summary>
		public static IPoint3D ConvertPointToIPoint3D(System.Windows.Point point)
		{
			return new Point3D(point.X, point.Y, 0.0);
		}
	}
}
