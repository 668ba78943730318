using PrideZa.DataModel.Common.Enums;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.CrossSections.Shapes;

namespace PrideZa.DataModel.CrossSections.Services;

/// <summary>
/// The space a member's cross-section takes up: the envelope of its shape, and the boxes swept by it along a
/// member or reaching out from a member end.
/// </summary>
public static class MemberVolumeGeometry
{
    /// <summary>
    /// The envelope of <paramref name="shape"/>; false for no shape, a shape whose kind has no outline here, or
    /// dimensions that leave no area.
    /// </summary>
    public static bool TryGetEnvelope(Shape? shape, out SectionEnvelope envelope)
    {
        if (shape is null)
        {
            envelope = default;
            return false;
        }

        return ShapeSections.TryGetEnvelope(shape, out envelope);
    }

    /// <summary>
    /// The box swept by the shape's envelope along the segment's centroid line (see
    /// <see cref="MemberCentroidAxisProjection.CentroidLineEndpoints"/>): its U axis runs along that line, its V axis
    /// is the segment's y axis squared to it, its W axis completes the right-handed frame. False when the shape has no
    /// envelope or the line has no length, or the y axis runs along it.
    /// </summary>
    public static bool TrySweptVolume(
        Point3D start,
        Point3D end,
        LocalCoordinateSystem lcs,
        Vector3D eccentricityBegin,
        Vector3D eccentricityEnd,
        EccentricityReference eccentricityReference,
        Shape? shape,
        InsertionPoints insertionPoint,
        out OrientedBox box)
    {
        box = default;
        if (!TryGetEnvelope(shape, out SectionEnvelope envelope))
        {
            return false;
        }

        var (begin, finish) = MemberCentroidAxisProjection.CentroidLineEndpoints(
            start, end, lcs, eccentricityBegin, eccentricityEnd, eccentricityReference, shape, insertionPoint);
        Vector3D along = Geometry3DMath.Subtract(finish, begin);
        double length = Geometry3DMath.Magnitude(along);
        if (length <= 0 || !TryFrame(along, lcs.YAxis, out Vector3D u, out Vector3D v, out Vector3D w))
        {
            return false;
        }

        // The centroid is not the middle of the box: move across to the middle of the envelope.
        Point3D middle = Geometry3DMath.Midpoint(begin, finish);
        double acrossV = (envelope.Width / 2) - envelope.CentroidY, acrossW = (envelope.Height / 2) - envelope.CentroidZ;
        Point3D center = new(
            middle.X + (v.X * acrossV) + (w.X * acrossW),
            middle.Y + (v.Y * acrossV) + (w.Y * acrossW),
            middle.Z + (v.Z * acrossV) + (w.Z * acrossW));
        box = new OrientedBox(center, u, v, w, length / 2, envelope.Width / 2, envelope.Height / 2);
        return true;
    }

    /// <summary>
    /// The box reaching <paramref name="reach"/> out of a member end along <paramref name="endDirection"/>, as wide and
    /// high as <paramref name="envelope"/> plus <paramref name="transverseExtension"/> on every side, centred on the
    /// member's axis; its V axis is the y axis of <paramref name="cut"/> squared to the direction. False, with
    /// <paramref name="box"/> left as it was, for no reach or no direction, or a y axis along the direction.
    /// </summary>
    public static bool TryEndBox(
        Point3D end,
        Vector3D endDirection,
        LocalCoordinateSystem cut,
        ref SectionEnvelope envelope,
        double reach,
        double transverseExtension,
        ref OrientedBox box)
    {
        if (!(reach > 0) || !TryFrame(endDirection, cut.YAxis, out Vector3D u, out Vector3D v, out Vector3D w))
        {
            return false;
        }

        Point3D center = new(end.X + (u.X * reach / 2), end.Y + (u.Y * reach / 2), end.Z + (u.Z * reach / 2));
        box = new OrientedBox(center, u, v, w, reach / 2,
            (envelope.Width / 2) + transverseExtension, (envelope.Height / 2) + transverseExtension);
        return true;
    }

    /// <summary>
    /// A right-handed frame of unit axes: u along <paramref name="along"/>, v the part of <paramref name="side"/>
    /// square to u, w = u × v.
    /// </summary>
    private static bool TryFrame(Vector3D along, Vector3D side, out Vector3D u, out Vector3D v, out Vector3D w)
    {
        u = v = w = new Vector3D(0, 0, 0);
        double length = Geometry3DMath.Magnitude(along);
        if (!(length > 0))
        {
            return false;
        }

        u = Geometry3DMath.Scale(along, 1 / length);
        Vector3D square = Geometry3DMath.Subtract(side, Geometry3DMath.Scale(u, Geometry3DMath.Dot(side, u)));
        double sideLength = Geometry3DMath.Magnitude(square);
        if (sideLength <= 1e-12 * Math.Max(1, Geometry3DMath.Magnitude(side)))
        {
            return false;
        }

        v = Geometry3DMath.Scale(square, 1 / sideLength);
        w = Geometry3DMath.Cross(u, v);
        return true;
    }
}
