using Media3D = System.Windows.Media.Media3D;

namespace CI.Geometry3D
{
	public partial interface IMatrix44
	{
		/// <summary>A WPF Media3D point given in global coordinates, in local coordinates.</summary>
		Media3D.Point3D TransformToLCS(Media3D.Point3D point);
	}

	public partial class Matrix44
	{
		/// <inheritdoc/>
		public Media3D.Point3D TransformToLCS(Media3D.Point3D point)
		{
			Point3D local = TransformToLCS(new Point3D(point.X, point.Y, point.Z));
			return new Media3D.Point3D(local.X, local.Y, local.Z);
		}
	}
}
