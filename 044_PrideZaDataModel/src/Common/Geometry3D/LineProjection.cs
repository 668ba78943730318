namespace PrideZa.DataModel.Common.Geometry3D;

/// <summary>
/// Where a point falls on a line through two points: the foot of the perpendicular, and its position along the line
/// (0 at the start, 1 at the end, below 0 or above 1 beyond them).
/// </summary>
public readonly record struct LineProjectionResult(Point3D ProjectedPoint, double RelativePosition);

/// <summary>
/// Where two lines come closest: the nearest point on each, its position along that line (0 at its start, 1 at its
/// end) and the gap between the two points.
/// </summary>
public readonly record struct ClosestApproachResult(
    Point3D PointOnFirst, double RelativePositionOnFirst, Point3D PointOnSecond, double RelativePositionOnSecond, double Gap);

/// <summary>
/// Projections of points on lines, and meetings of lines with lines and planes. Lines run without end through the
/// two points that give them; a line whose points lie within the tolerance of each other has no direction and gives
/// no result.
/// </summary>
public static class LineProjection
{
    /// <summary>The foot of the perpendicular from <paramref name="point"/> to the line through <paramref name="start"/> and <paramref name="end"/>.</summary>
    public static LineProjectionResult? ProjectOntoLine(Point3D point, Point3D start, Point3D end, double tolerance = 1e-10)
    {
        Vector3D along = Geometry3DMath.Subtract(end, start);
        double lengthSquared = Geometry3DMath.Dot(along, along);
        if (lengthSquared <= tolerance * tolerance)
        {
            return null;
        }

        double t = Geometry3DMath.Dot(Geometry3DMath.Subtract(point, start), along) / lengthSquared;
        return new LineProjectionResult(At(start, along, t), t);
    }

    /// <summary>
    /// Where the line through <paramref name="start"/> and <paramref name="end"/> crosses the plane through
    /// <paramref name="planePoint"/> with normal <paramref name="normal"/>; none where the line runs parallel to the
    /// plane (the sine of their angle within <paramref name="tolerance"/>).
    /// </summary>
    public static LineProjectionResult? CrossPlane(Point3D start, Point3D end, Point3D planePoint, Vector3D normal, double tolerance = 1e-10)
    {
        Vector3D along = Geometry3DMath.Subtract(end, start);
        double lineLength = Geometry3DMath.Magnitude(along);
        double normalLength = Geometry3DMath.Magnitude(normal);
        if (lineLength <= tolerance || normalLength <= tolerance)
        {
            return null;
        }

        double crossing = Geometry3DMath.Dot(normal, along);
        if (Math.Abs(crossing) / (lineLength * normalLength) <= tolerance)
        {
            return null;
        }

        double t = Geometry3DMath.Dot(normal, Geometry3DMath.Subtract(planePoint, start)) / crossing;
        return new LineProjectionResult(At(start, along, t), t);
    }

    /// <summary>
    /// Where the line through <paramref name="firstStart"/> and <paramref name="firstEnd"/> and the line through
    /// <paramref name="secondStart"/> and <paramref name="secondEnd"/> come closest; none for parallel lines (the
    /// sine of their angle within <paramref name="parallelTolerance"/>).
    /// </summary>
    public static ClosestApproachResult? ClosestApproach(
        Point3D firstStart, Point3D firstEnd, Point3D secondStart, Point3D secondEnd,
        double tolerance = 1e-10, double parallelTolerance = 1e-6)
    {
        Vector3D u = Geometry3DMath.Subtract(firstEnd, firstStart);
        Vector3D v = Geometry3DMath.Subtract(secondEnd, secondStart);
        double a = Geometry3DMath.Dot(u, u);
        double c = Geometry3DMath.Dot(v, v);
        if (a <= tolerance * tolerance || c <= tolerance * tolerance)
        {
            return null;
        }

        double sine = Geometry3DMath.Magnitude(Geometry3DMath.Cross(u, v)) / Math.Sqrt(a * c);
        if (sine <= parallelTolerance)
        {
            return null;
        }

        Vector3D w = Geometry3DMath.Subtract(firstStart, secondStart);
        double b = Geometry3DMath.Dot(u, v);
        double d = Geometry3DMath.Dot(u, w);
        double e = Geometry3DMath.Dot(v, w);
        double denominator = (a * c) - (b * b);
        double s = ((b * e) - (c * d)) / denominator;
        double t = ((a * e) - (b * d)) / denominator;
        Point3D onFirst = At(firstStart, u, s);
        Point3D onSecond = At(secondStart, v, t);
        return new ClosestApproachResult(onFirst, s, onSecond, t, Geometry3DMath.Distance(onFirst, onSecond));
    }

    /// <summary>The distance from <paramref name="point"/> to the nearest point of the segment from <paramref name="start"/> to <paramref name="end"/>.</summary>
    public static double DistanceToSegment(Point3D point, Point3D start, Point3D end)
    {
        Vector3D along = Geometry3DMath.Subtract(end, start);
        double lengthSquared = Geometry3DMath.Dot(along, along);
        double t = lengthSquared > 0
            ? Math.Clamp(Geometry3DMath.Dot(Geometry3DMath.Subtract(point, start), along) / lengthSquared, 0.0, 1.0)
            : 0.0;
        return Geometry3DMath.Distance(point, At(start, along, t));
    }

    private static Point3D At(Point3D start, Vector3D along, double t) =>
        new(start.X + (along.X * t), start.Y + (along.Y * t), start.Z + (along.Z * t));
}
