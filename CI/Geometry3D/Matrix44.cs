using System;

namespace CI.Geometry3D
{
	/// <summary>
	/// A local coordinate system placed in the global one: an origin and three axes, the columns of
	/// a 4×4 homogeneous transformation from local to global coordinates.
	/// </summary>
	/// <remarks>
	/// The axes are kept as given; the transformation to local coordinates inverts the 3×3 axis
	/// matrix, so it is exact for scaled or left-handed axes too.
	/// </remarks>
	public partial class Matrix44 : IMatrix44
	{
		private Point3D origin;

		/// <summary>The global coordinate system: origin (0,0,0), unit axes X, Y, Z.</summary>
		public Matrix44()
			: this(new Point3D(), new Vector3D(1, 0, 0), new Vector3D(0, 1, 0), new Vector3D(0, 0, 1))
		{
		}

		/// <summary>A copy of another coordinate system.</summary>
		public Matrix44(IMatrix44 source)
			: this(source.Origin, source.AxisX, source.AxisY, source.AxisZ)
		{
		}

		/// <summary>
		/// A right-handed orthonormal system at (0,0,0) with X along <paramref name="axisX"/> and Y
		/// in the plane of <paramref name="axisX"/> and <paramref name="axisY"/>, on the side of
		/// <paramref name="axisY"/>.
		/// </summary>
		public Matrix44(Vector3D axisX, Vector3D axisY)
			: this(new Point3D(), axisX, axisY)
		{
		}

		/// <summary>
		/// A right-handed orthonormal system at <paramref name="origin"/> with X along
		/// <paramref name="axisX"/>, Z = X × <paramref name="axisY"/> and Y = Z × X.
		/// </summary>
		public Matrix44(IPoint3D origin, Vector3D axisX, Vector3D axisY)
		{
			Vector3D x = axisX.Normalize;
			Vector3D z = (x * axisY).Normalize;
			Origin = origin;
			AxisX = x;
			AxisY = z * x;
			AxisZ = z;
		}

		/// <summary>A system at (0,0,0) with the given axes, taken as they are.</summary>
		public Matrix44(Vector3D axisX, Vector3D axisY, Vector3D axisZ)
			: this(new Point3D(), axisX, axisY, axisZ)
		{
		}

		/// <summary>A system with the given origin and axes, taken as they are.</summary>
		public Matrix44(IPoint3D origin, Vector3D axisX, Vector3D axisY, Vector3D axisZ)
		{
			Origin = origin;
			AxisX = axisX;
			AxisY = axisY;
			AxisZ = axisZ;
		}

		/// <inheritdoc/>
		public IPoint3D Origin
		{
			get => origin;
			set => origin = new Point3D(value);
		}

		/// <inheritdoc/>
		public Vector3D AxisX { get; set; }

		/// <inheritdoc/>
		public Vector3D AxisY { get; set; }

		/// <inheritdoc/>
		public Vector3D AxisZ { get; set; }

		/// <inheritdoc/>
		public Point3D TransformToGCS(IPoint3D point)
		{
			Vector3D v = TransformToGCS(new Vector3D(point.X, point.Y, point.Z));
			return new Point3D(origin.X + v.DirectionX, origin.Y + v.DirectionY, origin.Z + v.DirectionZ);
		}

		/// <inheritdoc/>
		public Vector3D TransformToGCS(Vector3D vector)
			=> AxisX * vector.DirectionX + AxisY * vector.DirectionY + AxisZ * vector.DirectionZ;

		/// <inheritdoc/>
		public Point3D TransformToLCS(IPoint3D point)
		{
			Vector3D local = TransformToLCS(new Vector3D(point.X - origin.X, point.Y - origin.Y, point.Z - origin.Z));
			return new Point3D(local.DirectionX, local.DirectionY, local.DirectionZ);
		}

		/// <inheritdoc/>
		public Vector3D TransformToLCS(Vector3D vector)
		{
			// Solve [AxisX AxisY AxisZ]·l = v by Cramer's rule: l = (v·(Y×Z), X·(v×Z), X·(Y×v)) / det.
			Vector3D x = AxisX, y = AxisY, z = AxisZ;
			double det = x | (y * z);
			return new Vector3D(
				(vector | (y * z)) / det,
				(x | (vector * z)) / det,
				(x | (y * vector)) / det);
		}

		/// <inheritdoc/>
		public void Rotate(double angle, Vector3D axis)
		{
			Vector3D k = axis.Normalize;
			AxisX = Rotate(AxisX, k, angle);
			AxisY = Rotate(AxisY, k, angle);
			AxisZ = Rotate(AxisZ, k, angle);
		}

		/// <summary>
		/// Scales each axis by the matching component of <paramref name="scale"/>, so that local
		/// coordinates are stretched along the system's own axes.
		/// </summary>
		public void Scale(Vector3D scale)
		{
			AxisX *= scale.DirectionX;
			AxisY *= scale.DirectionY;
			AxisZ *= scale.DirectionZ;
		}

		/// <summary>
		/// Places this system, taken as given in the local coordinates of
		/// <paramref name="placement"/>, into global coordinates: origin and axes are transformed by
		/// <paramref name="placement"/>.
		/// </summary>
		public void Transform(IMatrix44 placement)
		{
			Point3D newOrigin = placement.TransformToGCS(origin);
			AxisX = placement.TransformToGCS(AxisX);
			AxisY = placement.TransformToGCS(AxisY);
			AxisZ = placement.TransformToGCS(AxisZ);
			origin = newOrigin;
		}

		/// <summary>Rodrigues' rotation of <paramref name="v"/> about the unit axis <paramref name="k"/>.</summary>
		internal static Vector3D Rotate(Vector3D v, Vector3D k, double angle)
		{
			double cos = Math.Cos(angle);
			double sin = Math.Sin(angle);
			return v * cos + (k * v) * sin + k * ((k | v) * (1.0 - cos));
		}
	}
}
