using PrideZa.DataModel.Common.Enums;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.CrossSections.Shapes;

namespace PrideZa.DataModel.CrossSections.Services;

/// <summary>
/// The centroid axis of a member segment: the line its section's centroid runs along, found from the segment's end
/// points, its eccentricities and the insertion point of its shape.
/// </summary>
/// <remarks>
/// Eccentricities given in <see cref="EccentricityReference.Global"/> axes are global vectors; any other reference
/// gives their components in the segment's axes.
/// </remarks>
public static class MemberCentroidAxisProjection
{
    /// <summary>Axes closer to parallel than this (the sine of the angle between them) do not meet.</summary>
    private const double ParallelTolerance = 1e-9;

    /// <summary>
    /// The offset (along y, along z of the section) from the reference line to the centroid of
    /// <paramref name="shape"/> placed by <paramref name="insertionPoint"/>; none when there is no shape or it has no
    /// envelope.
    /// </summary>
    public static (double Y, double Z) CardinalOffset(Shape? shape, InsertionPoints insertionPoint)
    {
        if (!MemberVolumeGeometry.TryGetEnvelope(shape, out SectionEnvelope envelope))
        {
            return (0.0, 0.0);
        }

        var (y, z) = AddedMemberReferenceAnchor.InsertionOffset(envelope, insertionPoint);
        return (-y, -z);
    }

    /// <summary>
    /// The two ends of the centroid line: each end point moved by its eccentricity and by the
    /// <see cref="CardinalOffset"/> along the axes of <paramref name="lcs"/>.
    /// </summary>
    public static (Point3D Begin, Point3D End) CentroidLineEndpoints(
        Point3D start,
        Point3D end,
        LocalCoordinateSystem lcs,
        Vector3D eccentricityBegin,
        Vector3D eccentricityEnd,
        EccentricityReference eccentricityReference,
        Shape? shape,
        InsertionPoints insertionPoint)
    {
        var (y, z) = CardinalOffset(shape, insertionPoint);
        Vector3D cardinal = Geometry3DMath.ToGlobal(lcs, new Vector3D(0, y, z));
        return (
            Moved(Moved(start, InGlobal(eccentricityBegin, eccentricityReference, lcs)), cardinal),
            Moved(Moved(end, InGlobal(eccentricityEnd, eccentricityReference, lcs)), cardinal));
    }

    /// <summary>
    /// The foot of the perpendicular from <paramref name="point"/> on the segment's centroid line (extended beyond its
    /// ends); none when the line has no length.
    /// </summary>
    public static Point3D? ProjectOntoCentroidAxis(
        Point3D start,
        Point3D end,
        LocalCoordinateSystem lcs,
        Vector3D eccentricityBegin,
        Vector3D eccentricityEnd,
        EccentricityReference eccentricityReference,
        Shape? shape,
        InsertionPoints insertionPoint,
        Point3D point)
    {
        var (begin, finish) = CentroidLineEndpoints(start, end, lcs, eccentricityBegin, eccentricityEnd, eccentricityReference, shape, insertionPoint);
        Vector3D along = Geometry3DMath.Subtract(finish, begin);
        double lengthSquared = Geometry3DMath.Dot(along, along);
        if (lengthSquared <= 0)
        {
            return null;
        }

        double t = Geometry3DMath.Dot(Geometry3DMath.Subtract(point, begin), along) / lengthSquared;
        return Geometry3DMath.Lerp(begin, finish, t);
    }

    /// <summary>
    /// The point of the bearing member's centroid line nearest the decisive member's centroid line (both extended
    /// beyond their ends), which is where they cross when they meet; none when either line has no length or the two
    /// run parallel.
    /// </summary>
    public static Point3D? IntersectBearingWithDecisive(
        Point3D bearingStart,
        Point3D bearingEnd,
        LocalCoordinateSystem bearingLcs,
        Vector3D bearingEccentricityBegin,
        Vector3D bearingEccentricityEnd,
        EccentricityReference bearingEccentricityReference,
        Shape? bearingShape,
        InsertionPoints bearingInsertionPoint,
        Point3D decisiveStart,
        Point3D decisiveEnd,
        LocalCoordinateSystem decisiveLcs,
        Vector3D decisiveEccentricityBegin,
        Vector3D decisiveEccentricityEnd,
        EccentricityReference decisiveEccentricityReference,
        Shape? decisiveShape,
        InsertionPoints decisiveInsertionPoint)
    {
        var (p0, p1) = CentroidLineEndpoints(bearingStart, bearingEnd, bearingLcs, bearingEccentricityBegin, bearingEccentricityEnd, bearingEccentricityReference, bearingShape, bearingInsertionPoint);
        var (q0, q1) = CentroidLineEndpoints(decisiveStart, decisiveEnd, decisiveLcs, decisiveEccentricityBegin, decisiveEccentricityEnd, decisiveEccentricityReference, decisiveShape, decisiveInsertionPoint);

        Vector3D u = Geometry3DMath.Subtract(p1, p0);
        Vector3D v = Geometry3DMath.Subtract(q1, q0);
        double lu = Geometry3DMath.Magnitude(u), lv = Geometry3DMath.Magnitude(v);
        if (lu <= 0 || lv <= 0 || Geometry3DMath.Magnitude(Geometry3DMath.Cross(u, v)) <= ParallelTolerance * lu * lv)
        {
            return null;
        }

        // Closest points of two lines: p0 + s·u and q0 + t·v with the joining vector square to both.
        Vector3D w = Geometry3DMath.Subtract(p0, q0);
        double a = Geometry3DMath.Dot(u, u), b = Geometry3DMath.Dot(u, v), c = Geometry3DMath.Dot(v, v);
        double d = Geometry3DMath.Dot(u, w), e = Geometry3DMath.Dot(v, w);
        double s = ((b * e) - (c * d)) / ((a * c) - (b * b));
        return Geometry3DMath.Lerp(p0, p1, s);
    }

    internal static Vector3D InGlobal(Vector3D eccentricity, EccentricityReference reference, LocalCoordinateSystem lcs)
        => reference == EccentricityReference.Global ? eccentricity : Geometry3DMath.ToGlobal(lcs, eccentricity);

    private static Point3D Moved(Point3D point, Vector3D by) => new(point.X + by.X, point.Y + by.Y, point.Z + by.Z);
}
