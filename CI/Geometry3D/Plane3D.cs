namespace CI.Geometry3D
{
	/// <summary>
	/// A plane through a point, perpendicular to a normal vector, as the connection model gives the center
	/// planes of its plates. The Windows target adds the WPF Media3D view of it (Plane3D.Windows.cs).
	/// </summary>
	public partial class Plane3D : Plane
	{
		/// <summary>The plane through <paramref name="point"/> perpendicular to <paramref name="normal"/>.</summary>
		public Plane3D(IPoint3D point, Vector3D normal)
			: base(point, normal)
		{
		}
	}
}
