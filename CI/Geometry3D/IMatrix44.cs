namespace CI.Geometry3D
{
	/// <summary>
	/// A local coordinate system (LCS) placed in the global one (GCS): an origin and three axes.
	/// </summary>
	/// <remarks>
	/// A point with local coordinates (x, y, z) lies at Origin + x·AxisX + y·AxisY + z·AxisZ in
	/// global coordinates. Angles are in radians.
	/// </remarks>
	public partial interface IMatrix44
	{
		/// <summary>Origin of the local system in global coordinates.</summary>
		IPoint3D Origin { get; set; }

		/// <summary>Local X axis in global coordinates.</summary>
		Vector3D AxisX { get; set; }

		/// <summary>Local Y axis in global coordinates.</summary>
		Vector3D AxisY { get; set; }

		/// <summary>Local Z axis in global coordinates.</summary>
		Vector3D AxisZ { get; set; }

		/// <summary>A point given in local coordinates, in global coordinates.</summary>
		Point3D TransformToGCS(IPoint3D point);

		/// <summary>A vector given in local coordinates, in global coordinates.</summary>
		Vector3D TransformToGCS(Vector3D vector);

		/// <summary>A point given in global coordinates, in local coordinates.</summary>
		Point3D TransformToLCS(IPoint3D point);

		/// <summary>A vector given in global coordinates, in local coordinates.</summary>
		Vector3D TransformToLCS(Vector3D vector);

		/// <summary>
		/// Turns the three axes by <paramref name="angle"/> (radians, right-hand rule) about the
		/// direction <paramref name="axis"/>; the origin stays.
		/// </summary>
		void Rotate(double angle, Vector3D axis);
	}
}
