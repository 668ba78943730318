/*
 * Finds the straight rim segments of one plate that lie against another plate's surface, and
 * assigns weld lines to them. ResolveWeld gets its candidates from WeldableSegments. That method
 * walks the rim through EdgeSegments and Segments in global coordinates and keeps segments that
 * pass an orientation test, a distance test from the surface's mid-plane and a sampled overlap
 * test in TryFirstOverlap. SegmentOf then pairs each weld line with the candidate whose endpoints
 * lie closest to it. When every matched line shares one segment, Uncovered measures how far the
 * merged spans stop short of that segment's ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.DataModel.Common.Geometry2D;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Converters.Geometric.Operations.Common;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Converters.Geometric.Operations;

/// <summary>
/// Matches weld lines to the straight edge segments of a plate that rest
/// against another plate's surface.
/// </summary>
internal static class PlateEdgeIndex
{
    internal const double DistanceTolerance = 0.005;
    private const double OffsetAroundSurface = 5e-4;
    /// <summary>
    /// Added to half the edge plate's thickness to give SegmentOf's distance limit; a thickness of
    /// 0.01 gives 0.005 + 0.003 = 0.008.
    /// </summary>
    private const double LineTolerance = 3e-3;
    /// <summary>
    /// A segment counts as lying in the surface's plane when its unit direction's component along
    /// the normal is at most the sine of one degree.
    /// </summary>
    private static readonly double SegmentParallelSine = Math.Sin(1.0 / 180.0 * Math.PI);
    /// <summary>
    /// Compared with how far the absolute dot product of the two plates' unit normals falls from
    /// one.
    /// </summary>
    internal const double ParallelPlatesLimit = 1.7453292519057202e-05;
    /// <summary>
    /// TryFirstOverlap tests Samples + 1 points, at t = 0, 1/400, …, 1.
    /// </summary>
    private const int Samples = 400;
    /// <summary>
    /// Serves both as the slack in the distance-from-surface tests and as the largest gap allowed
    /// between weld spans in Uncovered.
    /// </summary>
    private const double CoverTolerance = 0.005;

    /// <summary>
    /// Which segments of the edge plate are welded to the surface plate, and
    /// how far the weld stops short of each end of a single welded segment.
    /// Null means no line lies along any of the edge's weldable segments.
    /// </summary>
    internal static PlateEdgeWeld? ResolveWeld(
        Plate edge,
        Plate surface,
        IReadOnlyList<WeldLine> lines)
    {
        List<Edge> segments = WeldableSegments(edge, surface);
        // An empty weld rather than null is returned when no segment is weldable, even if lines
        // were supplied.
        if (segments.Count is 0)
            return new PlateEdgeWeld([], 0, 0);
        if (lines.Count is 0)
            return null;

        List<int> matched = new(lines.Count);
        List<WeldLine> owned = new(lines.Count);
        foreach (WeldLine line in lines)
        {
            // Lines that match no segment get index -1 and are only counted, through
            // UnmatchedLines.
            int index = SegmentOf(line, segments, edge.Thickness / 2 + LineTolerance);
            if (index >= 0)
            {
                matched.Add(index);
                owned.Add(line);
            }
        }
        if (matched.Count is 0)
            return null;

        // Indexes are one-based positions in the list WeldableSegments returned; matches 2, 0, 2
        // give [1, 3].
        List<int> indexes = matched.Distinct()
            .Order()
            .Select(p => p + 1)
            .ToList();

        // Described along the segment only where every weld shares the one
        // segment, and where the spans cover it without a gap.
        (double Begin, double End) part;
        // With matches on more than one segment both offsets are zero, so IsPartial is false.
        if (matched.Distinct().Count() != 1)
            part = (0, 0);
        else
            part = Uncovered(segments[matched[0]], owned);

        // Three lines of which two matched give UnmatchedLines = 1.
        return new PlateEdgeWeld(indexes, part.Begin, part.End, lines.Count - matched.Count);
    }

    private static (double Begin, double End) Uncovered(
        Edge segment,
        IReadOnlyList<WeldLine> lines)
    {
        // What of the segment the lines cover, measured from its start.
        // Two welds set end to end read as one.
        Vector3D span = Sub(segment.End, segment.Start);
        // Segments drops anything of length 1e-9 or less, so this division cannot be by zero.
        double length = Magnitude(span);
        Vector3D direction = Scale(span, 1.0 / length);

        // Each line is projected onto the segment and clamped to [0, length]. Min and max make a
        // line drawn end-to-start give the same span.
        List<(double Begin, double End)> covered = lines
            .Select(l => (
                Dot(Sub(l.Start, segment.Start), direction),
                Dot(Sub(l.End, segment.Start), direction)))
            .Select(r => (
                Math.Max(0, Math.Min(r.Item1, r.Item2)),
                Math.Min(length, Math.Max(r.Item1, r.Item2))))
            .OrderBy(r => r.Item1)
            .ToList();

        // What holds them together, end to end.
        (double Begin, double End) run = covered[0];
        foreach ((double Begin, double End) section in covered.Skip(1))
        {
            // A gap wider than CoverTolerance makes the weld count as covering the whole segment.
            // Spans 0.1–0.4 and 0.402–0.9 merge into 0.1–0.9, since 0.002 ≤ 0.005.
            if (section.Begin > run.End + CoverTolerance)
                return (0, 0);
            run.End = Math.Max(run.End, section.End);
        }

        // Happens when every span was clamped onto one end, for instance lines lying wholly past
        // the segment's end.
        if (run.End <= run.Begin)
            return (0, 0);

        // Offsets within CoverTolerance of an end snap to zero; on a segment of length 1.0 the run
        // 0.003–0.9 gives (0, 0.1).
        double begin = run.Begin <= CoverTolerance ? 0 : run.Begin;
        double end = length - run.End <= CoverTolerance ? 0 : length - run.End;

        return (begin, end);
    }

    /// <summary>
    /// The straight pieces of an edge plate's rim that lie against the
    /// surface plate. Arcs are left out, a <see cref="WeldLine"/> being a
    /// straight line.
    /// </summary>
    private static List<Edge> WeldableSegments(Plate edge, Plate surface)
    {
        List<Edge> segments = [];
        Vector3D normal = Unit(surface.LCS.ZAxis);
        Vector3D axis = Unit(edge.LCS.ZAxis);
        // Half the summed thicknesses, the normal distance expected from the surface's mid-plane
        // for plates in contact.
        double offset = (surface.Thickness + edge.Thickness) / 2;

        // Vertices of the surface's outline and openings in its own plane;
        // points a small offset beyond the rim still count as on it.
        List<(double X, double Y)> outline = OperationConverterHelpers.OutlineVertices(surface.Geometry);
        List<List<(double X, double Y)>> openings = surface.Geometry.Openings
            .Select(opening => OperationConverterHelpers.Vertices(opening))
            .ToList();
        double offsetAwayFromSurface = OffsetAroundSurface + edge.Thickness / 2;

        // Parallel when the normals' dot product is ±1 within ParallelPlatesLimit; antiparallel
        // normals count too.
        bool parallel = Math.Abs(Math.Abs(Dot(normal, axis)) - 1) <= ParallelPlatesLimit;
        // For parallel plates a single origin-to-origin check decides all segments. A distance off
        // by more than CoverTolerance, after rounding to five decimals, leaves no weldable
        // segment.
        if (parallel
            && Math.Round(Math.Abs(Dot(normal, Sub(edge.LCS.Origin, surface.LCS.Origin))) - offset, 5) > CoverTolerance)
            return segments;

        foreach (Edge segment in EdgeSegments(edge))
        {
            // Non-parallel plates are checked per segment: it must lie within one degree of the
            // surface's plane with its midpoint at the expected distance.
            if (!parallel && !IsParallelToPlane(segment, normal))
                continue;

            if (!parallel
                && Math.Round(Math.Abs(Dot(normal, Sub(Geometry3DMath.Midpoint(segment.Start, segment.End), surface.LCS.Origin))) - offset, 5) > CoverTolerance)
                continue;

            // along is the parameter, in [0, 1], of the middle of the first stretch of the segment
            // that lies over the surface.
            if (!TryFirstOverlap(segment, surface, outline, openings, offsetAwayFromSurface, out double along))
                continue;

            // Where the plates are not parallel, the overlap must also sit at
            // the surface's face.
            if (!parallel)
            {
                Point3D point = Geometry3DMath.Lerp(segment.Start, segment.End, along);
                if (Math.Round(Math.Abs(Dot(normal, Sub(point, surface.LCS.Origin))) - offset, 5) > CoverTolerance)
                    continue;
            }

            segments.Add(segment);
        }

        return segments;
    }

    /// <summary>
    /// Every straight stretch of a plate's rim, the outline first and then
    /// each opening; openings of positive area are walked in reverse.
    /// </summary>
    private static IEnumerable<Edge> EdgeSegments(Plate plate)
    {
        foreach (Edge edge in StraightSegments(plate, plate.Geometry.Outline, reverse: false))
            yield return edge;

        foreach (PolyLine2D opening in plate.Geometry.Openings)
        {
            // An opening whose vertex order gives a positive shoelace area has its straight
            // segments reversed in order and direction.
            bool hole = OperationConverterHelpers.ShoelaceArea(OperationConverterHelpers.Vertices(opening)) > 0;
            foreach (Edge edge in StraightSegments(plate, opening, reverse: hole))
                yield return edge;
        }
    }

    /// <summary>
    /// The segments of a plate's outline, numbered from one, each flagged
    /// whether it is straight.
    /// </summary>
    internal static IReadOnlyList<(int Index, bool Straight, Point3D Start, Point3D End)> OutlineSegments(Plate plate)
        => Segments(plate, plate.Geometry.Outline);

    private static List<(int Index, bool Straight, Point3D Start, Point3D End)> Segments(Plate plate, PolyLine2D polyline)
    {
        // The list holds one more point than there are segments, so points[p] and points[p + 1]
        // bound segment p.
        List<Point2D> points = new() { polyline.StartPoint };
        List<bool> straightness = new();
        foreach (Segment2D segment in polyline.Segments)
        {
            points.Add(segment.EndPoint);
            straightness.Add(segment is LineSegment2D);
        }

        Point2D closing = points[^1];
        // An open polyline gets a straight closing segment back to its start point.
        if (Math.Abs(closing.X - polyline.StartPoint.X) > 1e-9
            || Math.Abs(closing.Y - polyline.StartPoint.Y) > 1e-9)
        {
            points.Add(polyline.StartPoint);
            straightness.Add(true);
        }

        List<(int, bool, Point3D, Point3D)> segments = new(straightness.Count);
        for (int p = 0; p < straightness.Count; p++)
        {
            Point3D from = OperationConverterHelpers.ToGlobal(plate.LCS, points[p].X, points[p].Y);
            Point3D to = OperationConverterHelpers.ToGlobal(plate.LCS, points[p + 1].X, points[p + 1].Y);
            // Degenerate segments are dropped before numbering, so later segments take consecutive
            // indexes.
            if (Geometry3DMath.Distance(from, to) <= 1e-9)
                continue;
            segments.Add((segments.Count + 1, straightness[p], from, to));
        }

        return segments;
    }

    private static List<Edge> StraightSegments(Plate plate, PolyLine2D polyline, bool reverse)
    {
        List<Edge> edges = Segments(plate, polyline)
            .Where(s => s.Straight)
            .Select(s => new Edge(s.Start, s.End))
            .ToList();

        if (reverse)
        {
            edges.Reverse();
            edges = edges.Select(e => new Edge(e.End, e.Start)).ToList();
        }

        return edges;
    }

    private static bool IsParallelToPlane(Edge segment, Vector3D planeNormal)
    {
        Vector3D direction = Unit(Sub(segment.End, segment.Start));
        return Math.Abs(Dot(planeNormal, direction)) <= SegmentParallelSine;
    }

    private static bool TryFirstOverlap(
        Edge segment,
        Plate surface,
        List<(double X, double Y)> outline,
        List<List<(double X, double Y)>> openings,
        double offset,
        out double along)
    {
        along = 0;
        double first = -1, last = -1;

        // Stops at the first off-surface sample after a run has begun, so only the first
        // contiguous overlap is used.
        for (int i = 0; i <= Samples; i++)
        {
            double t = (double)i / Samples;
            Point3D p = Geometry3DMath.Lerp(segment.Start, segment.End, t);
            (double u, double v, _) = OperationConverterHelpers.ToPlateLocal(surface, p);

            // Points just outside the outline still count as on it, within the offset. Points
            // inside an opening count as off the surface only if they are farther than the offset
            // from that opening's edge.
            bool within = OperationConverterHelpers.PointInPolygon(outline, u, v)
                          || OperationConverterHelpers.DistanceToBoundary(outline, u, v) <= offset;
            bool inHole = openings.Any(opening =>
                OperationConverterHelpers.PointInPolygon(opening, u, v)
                && OperationConverterHelpers.DistanceToBoundary(opening, u, v) > offset);

            if (within && !inHole)
            {
                if (first < 0)
                    first = t;
                last = t;
            }
            else if (first >= 0)
            {
                break;
            }
        }

        if (first < 0)
            return false;

        // Samples on the surface from t = 0.25 to 0.5 give along = 0.375.
        along = (first + last) / 2;
        return true;
    }

    private static int SegmentOf(WeldLine line, List<Edge> segments, double tolerance)
    {
        // A zero-length line gets a zero direction from Unit. Its dot product is then 0, which
        // fails the angle test, so it matches nothing.
        Vector3D lineDir = Unit(Sub(line.End, line.Start));
        Point3D lineMid = Geometry3DMath.Midpoint(line.Start, line.End);

        int bestIndex = -1;
        double best = double.MaxValue;

        for (int s = 0; s < segments.Count; s++)
        {
            Edge segment = segments[s];
            Vector3D span = Sub(segment.End, segment.Start);
            double length = Magnitude(span);
            if (length < 1e-9)
                continue;

            Vector3D direction = Scale(span, 1.0 / length);
            // Segments more than five degrees off the line's direction are skipped; either sense
            // is accepted.
            if (Math.Abs(Dot(lineDir, direction)) < Math.Cos(5.0 * Math.PI / 180.0))
                continue;

            // The spread is the larger of the two endpoints' perpendicular distances from the
            // segment's infinite line.
            double spread = Math.Max(
                DistanceToInfiniteLine(line.Start, segment.Start, direction),
                DistanceToInfiniteLine(line.End, segment.Start, direction));
            if (spread > tolerance)
                continue;

            // The line's midpoint must project within the segment, widened by the tolerance at
            // both ends.
            double along = Dot(Sub(lineMid, segment.Start), direction);
            if (along < -tolerance || along > length + tolerance)
                continue;

            // On ties within 1e-9 the earlier segment is kept.
            if (spread < best - 1e-9)
            {
                best = spread;
                bestIndex = s;
            }
        }

        return bestIndex;
    }

    private static double DistanceToInfiniteLine(Point3D point, Point3D origin, Vector3D direction)
    {
        Vector3D v = Sub(point, origin);
        // Removes v's component along the direction; the result is correct only when direction has
        // unit length.
        return Magnitude(Geometry3DMath.Subtract(v, Scale(direction, Dot(v, direction))));
    }

    private static Vector3D Sub(Point3D a, Point3D b) => Geometry3DMath.Subtract(a, b);
    private static double Dot(Vector3D a, Vector3D b) => Geometry3DMath.Dot(a, b);
    private static double Magnitude(Vector3D v) => Geometry3DMath.Magnitude(v);
    private static Vector3D Scale(Vector3D v, double f) => Geometry3DMath.Scale(v, f);

    private static Vector3D Unit(Vector3D v)
    {
        double m = Magnitude(v);
        // Near-zero vectors are returned unchanged so that no division by zero occurs.
        return m < 1e-12 ? v : Scale(v, 1.0 / m);
    }

    private readonly record struct Edge(Point3D Start, Point3D End);

    /// <summary>
    /// Indexes are one-based; BeginOffset and EndOffset are the distances the weld stops short of
    /// the single segment's start and end.
    /// </summary>
    internal readonly record struct PlateEdgeWeld(
        IReadOnlyList<int> Indexes,
        double BeginOffset,
        double EndOffset,
        int UnmatchedLines = 0)
    {
        /// <summary>
        /// Whether the weld is described along its segment rather than over
        /// the whole of it.
        /// </summary>
        public bool IsPartial => BeginOffset > 0 || EndOffset > 0;
    }

}
