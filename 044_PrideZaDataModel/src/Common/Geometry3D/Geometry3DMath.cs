namespace PrideZa.DataModel.Common.Geometry3D;

/// <summary>
/// Vector arithmetic on the data model's 3D values. Nothing here normalizes a vector it is given,
/// so a length carried through a frame stays the length it was.
/// </summary>
public static class Geometry3DMath
{
    public static double Distance(Point3D a, Point3D b) => Magnitude(Subtract(b, a));

    /// <summary>The vector from <paramref name="from"/> to <paramref name="to"/>.</summary>
    public static Vector3D Subtract(Point3D to, Point3D from) => new(to.X - from.X, to.Y - from.Y, to.Z - from.Z);

    public static Vector3D Subtract(Vector3D a, Vector3D b) => new(a.X - b.X, a.Y - b.Y, a.Z - b.Z);

    public static double Dot(Vector3D a, Vector3D b) => (a.X * b.X) + (a.Y * b.Y) + (a.Z * b.Z);

    public static Vector3D Cross(Vector3D a, Vector3D b) => new(
        (a.Y * b.Z) - (a.Z * b.Y),
        (a.Z * b.X) - (a.X * b.Z),
        (a.X * b.Y) - (a.Y * b.X));

    public static double Magnitude(Vector3D v) => Math.Sqrt(Dot(v, v));

    public static Vector3D Scale(Vector3D v, double factor) => new(v.X * factor, v.Y * factor, v.Z * factor);

    /// <summary>The point at <paramref name="t"/> along a → b: 0 gives a, 1 gives b.</summary>
    public static Point3D Lerp(Point3D a, Point3D b, double t) => new(
        a.X + ((b.X - a.X) * t),
        a.Y + ((b.Y - a.Y) * t),
        a.Z + ((b.Z - a.Z) * t));

    public static Point3D Midpoint(Point3D a, Point3D b) => Lerp(a, b, 0.5);

    /// <summary>
    /// The system turned by <paramref name="angle"/> radians about its own X axis (right hand):
    /// X and the origin stay, Y turns towards Z.
    /// </summary>
    public static LocalCoordinateSystem RotateAroundX(LocalCoordinateSystem lcs, double angle)
    {
        double cos = Math.Cos(angle);
        double sin = Math.Sin(angle);
        return lcs with
        {
            YAxis = Add(Scale(lcs.YAxis, cos), Scale(lcs.ZAxis, sin)),
            ZAxis = Add(Scale(lcs.ZAxis, cos), Scale(lcs.YAxis, -sin)),
        };
    }

    /// <summary>A vector given in the axes of <paramref name="lcs"/>, restated in global axes.</summary>
    public static Vector3D ToGlobal(LocalCoordinateSystem lcs, Vector3D local) =>
        Add(Add(Scale(lcs.XAxis, local.X), Scale(lcs.YAxis, local.Y)), Scale(lcs.ZAxis, local.Z));

    /// <summary>A global vector restated in the axes of <paramref name="lcs"/> (its projections on them).</summary>
    public static Vector3D ToLocal(LocalCoordinateSystem lcs, Vector3D global) =>
        new(Dot(global, lcs.XAxis), Dot(global, lcs.YAxis), Dot(global, lcs.ZAxis));

    /// <summary>
    /// The plane through <paramref name="planePoint"/> with normal <paramref name="normal"/>, moved
    /// by <paramref name="offset"/> along the normal, as n·p = d with n of unit length. A zero
    /// normal is kept as it is.
    /// </summary>
    public static (Vector3D Normal, double Offset) OffsetPlane(Point3D planePoint, Vector3D normal, double offset)
    {
        double length = Magnitude(normal);
        Vector3D unit = length > 0 ? Scale(normal, 1.0 / length) : normal;
        double d = (unit.X * planePoint.X) + (unit.Y * planePoint.Y) + (unit.Z * planePoint.Z) + offset;
        return (unit, d);
    }

    private static Vector3D Add(Vector3D a, Vector3D b) => new(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
}
