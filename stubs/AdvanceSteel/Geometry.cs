// Stand-in for Autodesk.AdvanceSteel.Geometry: points, vectors, coordinate systems and polylines, in
// model units (millimetres).
namespace Autodesk.AdvanceSteel.Geometry;

public sealed class Point3d
{
    /// <summary>Points closer than this are equal.</summary>
    public const double Tolerance = 1e-9;

    public Point3d(double x, double y, double z)
    {
        this.x = x;
        this.y = y;
        this.z = z;
    }

    public double x { get; }
    public double y { get; }
    public double z { get; }

    public bool IsEqualTo(Point3d other) => DistanceTo(other) <= Tolerance;

    public double DistanceTo(Point3d other) => (other - this).GetLength();

    public static Point3d operator +(Point3d p, Vector3d v) => new(p.x + v.x, p.y + v.y, p.z + v.z);

    public static Vector3d operator -(Point3d a, Point3d b) => new(a.x - b.x, a.y - b.y, a.z - b.z);

    public override int GetHashCode() => HashCode.Combine(x, y, z);

    public override bool Equals(object obj) => obj is Point3d p && p.x == x && p.y == y && p.z == z;

    public override string ToString() => $"({x}, {y}, {z})";
}

public sealed class Vector3d
{
    public Vector3d(double x, double y, double z)
    {
        this.x = x;
        this.y = y;
        this.z = z;
    }

    public double x { get; }
    public double y { get; }
    public double z { get; }

    public double GetLength() => Math.Sqrt(x * x + y * y + z * z);

    public Vector3d Normalize()
    {
        double length = GetLength();
        return length == 0 ? this : this * (1 / length);
    }

    public Vector3d CrossProduct(Vector3d o) => new(y * o.z - z * o.y, z * o.x - x * o.z, x * o.y - y * o.x);

    public double DotProduct(Vector3d o) => x * o.x + y * o.y + z * o.z;

    public static Vector3d operator *(Vector3d v, double k) => new(v.x * k, v.y * k, v.z * k);

    public static Vector3d operator +(Vector3d a, Vector3d b) => new(a.x + b.x, a.y + b.y, a.z + b.z);

    public static Vector3d operator -(Vector3d a, Vector3d b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
}

public sealed class Vector2d
{
    public Vector2d(double x, double y)
    {
        this.x = x;
        this.y = y;
    }

    public double x { get; }
    public double y { get; }
}

/// <summary>A coordinate system: an origin and three unit axes.</summary>
public sealed class Matrix3d
{
    private readonly Point3d _origin;
    private readonly Vector3d _x;
    private readonly Vector3d _y;
    private readonly Vector3d _z;

    public Matrix3d(Point3d origin, Vector3d x, Vector3d y, Vector3d z)
    {
        _origin = origin;
        _x = x.Normalize();
        _y = y.Normalize();
        _z = z.Normalize();
    }

    public void GetCoordSystem(out Point3d origin, out Vector3d x, out Vector3d y, out Vector3d z)
    {
        origin = _origin;
        x = _x;
        y = _y;
        z = _z;
    }

    /// <summary>A global point, in this system.</summary>
    public Point3d ToLocal(Point3d global)
    {
        var d = global - _origin;
        return new Point3d(d.DotProduct(_x), d.DotProduct(_y), d.DotProduct(_z));
    }

    /// <summary>A point given in this system, in global coordinates.</summary>
    public Point3d ToGlobal(Point3d local) => _origin + _x * local.x + _y * local.y + _z * local.z;
}

/// <summary>What a vertex of a polyline says of the segment that starts at it: an arc's bulge, or a circle's centre and radius.</summary>
public sealed class VertexInfo
{
    public VertexInfo(double bulge = 0, Point3d center = null, double radius = 0)
    {
        Bulge = bulge;
        Center = center;
        Radius = radius;
    }

    /// <summary>The arc's height over its chord divided by half the chord; 0 for a straight segment.</summary>
    public double Bulge { get; }

    public Point3d Center { get; }

    public double Radius { get; }

    /// <summary>From the chord's middle to the arc's top, in the plane z = 0; zero for a straight segment.</summary>
    public Vector3d GetBulgeVector(Point3d start, Point3d end)
    {
        var chord = end - start;
        double half = chord.GetLength() / 2;
        if (Bulge == 0 || half == 0)
        {
            return new Vector3d(0, 0, 0);
        }

        // Left of the chord for a positive bulge.
        var normal = new Vector3d(-chord.y, chord.x, 0).Normalize();
        return normal * (Bulge * half);
    }
}

public sealed class Polyline3d
{
    public Polyline3d(Point3d[] vertices, VertexInfo[] vertexInformation = null, bool isCircle = false)
    {
        Vertices = vertices;
        VertexInformation = vertexInformation ?? vertices.Select(_ => new VertexInfo()).ToArray();
        IsCircle = isCircle;
    }

    /// <summary>A circle: one vertex that carries its centre and radius.</summary>
    public static Polyline3d Circle(Point3d center, double radius) =>
        new([new Point3d(center.x + radius, center.y, center.z)], [new VertexInfo(0, center, radius)], true);

    public Point3d[] Vertices { get; }

    public VertexInfo[] VertexInformation { get; }

    public bool IsCircle { get; }
}
