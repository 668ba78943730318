namespace CI.Geometry3D
{
	/// <summary>
	/// A plane through a point, perpendicular to a normal vector.
	/// </summary>
	public class Plane
	{
		/// <summary>The plane through <paramref name="point"/> perpendicular to <paramref name="normal"/>.</summary>
		public Plane(IPoint3D point, Vector3D normal)
		{
			Point = point;
			Normal = normal;
		}

		/// <summary>A point of the plane.</summary>
		public IPoint3D Point { get; }

		/// <summary>The normal of the plane.</summary>
		public Vector3D Normal { get; }
	}
}
