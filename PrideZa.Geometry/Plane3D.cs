namespace PrideZa.Geometry;

/// <summary>
/// A plane through <see cref="Point"/> with the normal <see cref="Normal"/>. The normal points to the
/// positive side: the side a clip plane keeps and a cutting face points away from the material to.
/// </summary>
public readonly struct Plane3D
{
	public Plane3D(Point3D point, Vector3D normal)
	{
		Point = point;
		Normal = normal;
	}

	public Point3D Point { get; }

	/// <summary>The normal as given; it need not be of unit length.</summary>
	public Vector3D Normal { get; }

	/// <summary>The signed distance of a point from the plane, positive on the side the normal points to.</summary>
	public double DistanceTo(Point3D point) => (Normal | (point - Point)) / Normal.Magnitude;
}
