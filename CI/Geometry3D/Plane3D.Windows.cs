using Media3D = System.Windows.Media.Media3D;

namespace CI.Geometry3D
{
	/// <summary>
	/// The plane with WPF Media3D points and vectors (Windows target only).
	/// </summary>
	public partial class Plane3D
	{
		/// <summary>The plane through <paramref name="point"/> perpendicular to <paramref name="normal"/>.</summary>
		public Plane3D(Media3D.Point3D point, Media3D.Vector3D normal)
			: this(new Point3D(point.X, point.Y, point.Z), new Vector3D(normal.X, normal.Y, normal.Z))
		{
		}

		/// <summary>The plane through <paramref name="point"/> perpendicular to <paramref name="normal"/>.</summary>
		public Plane3D(Media3D.Point3D point, Vector3D normal)
			: this(new Point3D(point.X, point.Y, point.Z), normal)
		{
		}

		/// <summary>The unit normal of the plane.</summary>
		public Media3D.Vector3D NormalVector
		{
			get
			{
				Vector3D unit = Normal.Normalize;
				return new Media3D.Vector3D(unit.DirectionX, unit.DirectionY, unit.DirectionZ);
			}
		}

		/// <summary>The point the plane was given through.</summary>
		public Media3D.Point3D PointOnPlane => new Media3D.Point3D(Point.X, Point.Y, Point.Z);

		/// <summary>
		/// Where the line through <paramref name="point"/> along <paramref name="direction"/> meets the plane;
		/// NaN coordinates when the line runs parallel to it.
		/// </summary>
		public Media3D.Point3D GetIntersection(Media3D.Point3D point, Media3D.Vector3D direction)
		{
			Media3D.Vector3D normal = NormalVector;
			double denominator = Media3D.Vector3D.DotProduct(normal, direction);
			if (denominator.IsZero())
			{
				return new Media3D.Point3D(double.NaN, double.NaN, double.NaN);
			}

			double t = Media3D.Vector3D.DotProduct(normal, PointOnPlane - point) / denominator;
			return point + (t * direction);
		}
	}

	/// <summary>
	/// A straight line through a point along a direction (WPF Media3D types, Windows target only).
	/// </summary>
	public class StraightLine
	{
		/// <summary>The line through <paramref name="point"/> along <paramref name="direction"/>.</summary>
		public StraightLine(Media3D.Point3D point, Media3D.Vector3D direction)
		{
			Point = point;
			Direction = direction;
		}

		/// <summary>A point of the line.</summary>
		public Media3D.Point3D Point { get; }

		/// <summary>The direction of the line.</summary>
		public Media3D.Vector3D Direction { get; }
	}
}
