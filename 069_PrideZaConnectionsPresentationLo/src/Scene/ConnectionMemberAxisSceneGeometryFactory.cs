/*
 * Builds a member's drawn axis as a scene polyline that follows its reference line and is
 * lengthened past one end. Create copies each reference segment into scene points, then moves
 * either the last segment's end forward or the first segment's start backward along the member's
 * local X axis. The extra length is the length of the stub's first reference segment, or 0.2 when
 * there is no usable stub. Offset turns that local X distance into a global displacement.
 */
using CI.Geometry3D;
using SyneLin.Connections.Model;
using PrideZa.Geometry;
using System.Linq;
using GeomOperation = CI.Geometry3D.GeomOperation;
using LineSegment3D = PrideZa.Geometry.LineSegment3D;
using Point3D = PrideZa.Geometry.Point3D;
using PolyLine3D = PrideZa.Geometry.PolyLine3D;
using Segment3D = PrideZa.Geometry.Segment3D;

namespace PrideZa.Connections.PresentationLogic.Scene;

public static class ConnectionMemberAxisSceneGeometryFactory
{
    private const double DefaultExtension = 0.2;

    public static PolyLine3D? Create(IConnectedBeam beam)
    {
        var referenceLine = beam.ReferenceLine;
        if (referenceLine == null || referenceLine.Count == 0)
        {
            return null;
        }

        var segments = referenceLine.Segments.Select(segment => (Segment3D)new LineSegment3D(ToScene(segment.StartPoint), ToScene(segment.EndPoint))).ToArray();

        // The stub's length is used only when the stub is itself a connected beam with a non-empty
        // reference line; otherwise the fixed default applies.
        double extension = beam.Stub is IConnectedBeam stub && stub.ReferenceLine is { Count: > 0 }
            ? GeomOperation.GetLength(stub.ReferenceLine[0])
            : DefaultExtension;

        // Below 0.5 the end of the last segment is pushed forward; from 0.5 up the start of the
        // first segment is pushed back, which is why the distance is negated there.
        if (beam.PositionOnRefLine < 0.5)
        {
            var lastIndex = segments.Length - 1;
            segments[lastIndex] = segments[lastIndex].WithEndPoint(ToScene(Offset(
                ((ICompoundConnectionPart)beam).LCS,
                referenceLine[lastIndex].EndPoint,
                extension)));
        }
        else
        {
            segments[0] = segments[0].WithStartPoint(ToScene(Offset(
                ((ICompoundConnectionPart)beam).LCS,
                referenceLine[0].StartPoint,
                -extension)));
        }

        return new PolyLine3D(segments);
    }

    private static IPoint3D Offset(IMatrix44 lcs, IPoint3D point, double distance)
    {
        // Subtracting the LCS origin leaves a pure direction vector. For example, distance 0.2
        // with origin (5,0,0) and local X pointing along global Y transforms to (5,0.2,0), so
        // (0,0.2,0) is added to the point.
        var lcsMovement = lcs.TransformToGCS(new CI.Geometry3D.Point3D(distance, 0, 0));
        return GeomOperation.Add(point, GeomOperation.Subtract(lcsMovement, lcs.Origin));
    }

    private static Point3D ToScene(IPoint3D point) => new(point.X, point.Y, point.Z);
}
