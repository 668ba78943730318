namespace PrideZa.DataModel.Common.Geometry3D;

/// <summary>
/// A local coordinate system: an origin and three axes given in global coordinates.
/// </summary>
public sealed record LocalCoordinateSystem
{
    public Point3D Origin { get; init; }

    public Vector3D XAxis { get; init; }

    public Vector3D YAxis { get; init; }

    public Vector3D ZAxis { get; init; }
}
