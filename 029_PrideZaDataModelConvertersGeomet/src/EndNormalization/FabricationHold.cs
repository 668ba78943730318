using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Common.Geometry2D;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Converters.Geometric.Operations.Common;
using PhysicalAnchorGrid = PrideZa.DataModel.Source.Physical.Entities.AnchorGrid;
using PhysicalCutByMember = PrideZa.DataModel.Source.Physical.Entities.CutByMember;
using PhysicalCutBase = PrideZa.DataModel.Source.Physical.Entities.CutBase;
using PhysicalCutByPlate = PrideZa.DataModel.Source.Physical.Entities.CutByPlate;
using PhysicalCutByWorkPlane = PrideZa.DataModel.Source.Physical.Entities.CutByWorkPlane;
using PhysicalFastenerGrid = PrideZa.DataModel.Source.Physical.Entities.FastenerGrid;
using PhysicalMember = PrideZa.DataModel.Source.Physical.Entities.Member;
using PhysicalPlate = PrideZa.DataModel.Source.Physical.Entities.Plate;
using PhysicalWeld = PrideZa.DataModel.Source.Physical.Entities.Weld;

namespace PrideZa.DataModel.Converters.Geometric.EndNormalization;

/// <summary>
/// What fabrication already holds of one connection's members.
///
/// Welds and fastener grids join members, either directly or through the
/// plates they join; each component is mapped to every member it reaches
/// that way. Cuts on members are recorded per end.
/// </summary>
public sealed class FabricationHold
{
    /// <summary>
    /// The slack, in model length units, with which a component still counts as touching the end.
    /// </summary>
    private const double TouchTolerance = 0.002;

    /// <summary>
    /// Every empty build shares this one instance. Nothing in the class writes to its dictionaries
    /// after construction.
    /// </summary>
    private static readonly FabricationHold Empty = new(
        new Dictionary<Guid, List<Entity>>(), new Dictionary<Guid, (bool Start, bool End)>());

    private readonly Dictionary<Guid, List<Entity>> _byMember;
    private readonly Dictionary<Guid, (bool Start, bool End)> _cutEnds;

    private FabricationHold(
        Dictionary<Guid, List<Entity>> byMember, Dictionary<Guid, (bool Start, bool End)> cutEnds)
    {
        _byMember = byMember;
        _cutEnds = cutEnds;
    }

    /// <param name="manufacturingComponents">
    /// The manufacturing components, holding every weld, fastener and cut
    /// instance of the connection.
    /// </param>
    public static FabricationHold Build(IReadOnlyCollection<Entity> manufacturingComponents)
    {
        // An empty hold answers false for cuts and anchoring, and unlimited for both limits.
        if (manufacturingComponents == null || manufacturingComponents.Count == 0)
            return Empty;

        // The members each weld or fastener grid reaches, directly or through
        // the plates it joins, spread until nothing more is reached.
        var membersByComponent = new Dictionary<Guid, HashSet<Guid>>();
        var operations = new List<(Guid Owner, List<(Guid Id, bool Member, bool Plate)> Operands)>();
        foreach (Entity component in manufacturingComponents)
        {
            IReadOnlyList<Entity> operands = OperandsOf(component);
            if (operands != null)
                operations.Add((component.Id,
                    operands.Select(o => (o.Id, o is PhysicalMember, o is PhysicalPlate)).ToList()));
        }

        // One pass is not enough, because a component listed early can read a plate that grows
        // later in the same pass. The loop always ends: sets only grow, and only by the member ids
        // named as operands.
        bool changed = true;
        while (changed)
        {
            changed = false;
            foreach ((Guid owner, List<(Guid Id, bool Member, bool Plate)> operands) in operations)
            {
                var reached = new HashSet<Guid>();
                foreach ((Guid id, bool isMember, bool isPlate) in operands)
                {
                    if (isMember) reached.Add(id);
                    else if (membersByComponent.TryGetValue(id, out HashSet<Guid>? members))
                        reached.UnionWith(members);
                }

                // The owner and every plate it joins take the same set. A later component that
                // shares one of those plates then picks the members up on the next pass. For
                // example, weld W joins member A and plate P, and grid G joins P and member B.
                // After pass one, W has {A} while G and P have {A,B}. Pass two gives W {A,B}, and
                // pass three changes nothing.
                changed |= Grow(Reached(owner, ref membersByComponent), reached);
                foreach ((Guid id, _, bool isPlate) in operands)
                    if (isPlate) changed |= Grow(Reached(id, ref membersByComponent), reached);
            }
        }

        var byMember = new Dictionary<Guid, List<Entity>>();
        foreach (Entity component in manufacturingComponents)
        {
            // Components that reach no member, such as cuts or welds joining only unreached
            // plates, get no entry. Queries then treat the member as having nothing fabricated.
            if (!membersByComponent.TryGetValue(component.Id, out HashSet<Guid>? members) || members.Count == 0)
                continue;
            foreach (Guid memberId in members)
            {
                if (!byMember.TryGetValue(memberId, out List<Entity>? list))
                    byMember[memberId] = list = new List<Entity>();
                list.Add(component);
            }
        }

        var cutEnds = new Dictionary<Guid, (bool Start, bool End)>();
        foreach (Entity component in manufacturingComponents)
        {
            if (component is not PhysicalCutBase cut || cut.ModifiedObject is not PhysicalMember member)
                continue;
            bool? atStart = CutsStart(cut, member);
            (bool start, bool end) = cutEnds.TryGetValue(member.Id, out (bool, bool) seen)
                ? seen
                : (false, false);
            // Later cuts on the same member OR into earlier ones. A null answer sets both ends, a
            // true answer sets only the start and a false answer sets only the end.
            cutEnds[member.Id] = (start || (atStart is not false), end || (atStart is not true));
        }

        return new FabricationHold(byMember, cutEnds);
    }

    /// <summary>
    /// Which end of the member the cut takes, judged by where it falls along
    /// the axis - closer to the start cuts the start. A plate is located by
    /// its extent; a cutting member by where its line meets the member's; a
    /// work plane by which end lies nearest to it.
    ///
    /// <c>null</c> means the cut's position could not be read, and then both
    /// ends count as cut.
    /// </summary>
    private static bool? CutsStart(PhysicalCutBase cut, PhysicalMember member)
    {
        if (cut is PhysicalCutByWorkPlane plane)
            return MemberEndPositions.AsModelled.IsStartNearestToPlane(member, plane.CuttingObject);

        // With no axis the cut cannot be placed, and null marks both ends.
        if (!MemberEndNormalizer.TryGetAxis(member, out MemberEndNormalizer.MemberAxis axis))
            return null;

        double? position = cut switch
        {
            PhysicalCutByPlate byPlate => PlatePosition(byPlate.CuttingObject, axis),
            PhysicalCutByMember byMember => CrossingPosition(byMember.CuttingObject, axis),
            _ => null
        };
        // A cut exactly at the middle counts as cutting the end.
        return position is double p ? p < 0.5 : null;
    }

    // A finite face lives wherever it was drawn, and the cut takes matter on
    // its two sides - so judge it by its midpoint along the axis, not by its
    // leading edge.
    private static double? PlatePosition(PhysicalPlate plate, MemberEndNormalizer.MemberAxis axis)
    {
        Vector3D along = Geometry3DMath.Subtract(axis.EndPoint, axis.StartPoint);
        double length = Geometry3DMath.Magnitude(along);
        // A zero-length axis would divide by zero.
        if (length < 1e-9 ||
            !TryStations(plate, axis.StartPoint,
                Geometry3DMath.Scale(along, 1.0 / length), out double innermost, out double outermost))
            return null;
        // The midpoint becomes a fraction of the member's length. For example, plate stations of
        // 0.9 and 1.1 on a 4-long member give 1.0 / 4 = 0.25, which cuts the start.
        return ((innermost + outermost) / 2.0) / length;
    }

    // Where the cutter's line meets the member's, as a fraction along it.
    private static double? CrossingPosition(PhysicalMember cutter, MemberEndNormalizer.MemberAxis axis)
    {
        if (!MemberEndNormalizer.TryGetAxis(cutter, out MemberEndNormalizer.MemberAxis theirs))
            return null;

        ClosestApproachResult? meeting = LineProjection.ClosestApproach(
            axis.StartPoint, axis.EndPoint, theirs.StartPoint, theirs.EndPoint);
        if (meeting is not ClosestApproachResult at)
            return null;
        if (LineProjection.ProjectOntoLine(at.PointOnSecond, theirs.StartPoint, theirs.EndPoint) is not LineProjectionResult
            onTheirs)
            return null;

        Vector3D other = Geometry3DMath.Subtract(theirs.EndPoint, theirs.StartPoint);
        // Clamping holds the meeting point within the cutter's own length. A cutter whose line
        // crosses the member's line beyond the cutter's end is judged by its nearer end.
        double otherLength = Math.Clamp(onTheirs.RelativePosition, 0.0, 1.0);
        return LineProjection.ProjectOntoLine(
            new Point3D(
                theirs.StartPoint.X + otherLength * other.X,
                theirs.StartPoint.Y + otherLength * other.Y,
                theirs.StartPoint.Z + otherLength * other.Z),
            axis.StartPoint, axis.EndPoint)?.RelativePosition;
    }

    /// <summary>
    /// Whether any cut bears on this end of the member - the axis is then not
    /// where the face was drawn, and extension along it is not clear material.
    /// </summary>
    public bool HasImportedCut(Guid memberId, bool atStart)
        => _cutEnds.TryGetValue(memberId, out (bool Start, bool End) cut) && (atStart ? cut.Start : cut.End);

    /// <summary>
    /// Whether this end of the member lies on a plate joined by an anchor
    /// grid that holds the member.
    /// </summary>
    public bool IsAnchored(Guid memberId, Point3D endPoint)
    {
        if (!_byMember.TryGetValue(memberId, out List<Entity>? components))
            return false;

        foreach (Entity component in components)
        {
            if (component is not PhysicalAnchorGrid anchorGrid)
                continue;
            foreach (Entity part in anchorGrid.ConnectedParts)
                if (part is PhysicalPlate plate && LiesOn(plate, endPoint))
                    return true;
        }

        return false;
    }

    /// <summary>
    /// How far this end may retreat along <paramref name="outward"/>: the
    /// farthest outer station of the member's components that reach back to
    /// the end, never above zero. Unlimited where nothing is fabricated.
    /// </summary>
    public double RetreatLimitFor(Guid memberId, Point3D endPoint, Vector3D outward)
    {
        if (!_byMember.TryGetValue(memberId, out List<Entity>? components))
            return double.NegativeInfinity;

        double limit = double.NegativeInfinity;
        foreach (Entity component in components)
        {
            if (!TryStations(component, endPoint, outward, out double innermost, out double outermost))
                continue;
            // A component counts only if it reaches back to the end, within the tolerance. Its far
            // side then bounds the retreat. For example, a weld spanning stations -0.05 to -0.01
            // gives -0.01. A component that also reaches past the end gives a positive value,
            // which clamps to 0, so no retreat.
            if (innermost <= TouchTolerance)
                limit = Math.Max(limit, outermost);
        }
        return Math.Min(limit, 0.0);
    }

    /// <summary>
    /// Most a member may grow here without passing the far side of a
    /// component of its own connections that lies ahead of the end, never
    /// below zero. Unlimited where nothing is fabricated.
    /// </summary>
    public double GrowthLimitFor(Guid memberId, Point3D endPoint, Vector3D outward)
    {
        if (!_byMember.TryGetValue(memberId, out List<Entity>? components))
            return double.PositiveInfinity;

        double limit = double.PositiveInfinity;
        foreach (Entity component in components)
        {
            if (!TryStations(component, endPoint, outward, out double innermost, out double outermost))
                continue;
            // Only components that reach ahead of the end, within the tolerance, bound the growth.
            // For example, a plate spanning -0.01 to 0.3 allows growth of up to 0.3. The nearest
            // such far side wins.
            if (outermost >= -TouchTolerance)
                limit = Math.Min(limit, outermost);
        }
        return Math.Max(limit, 0.0);
    }

    /// <summary>
    /// The parts a component joins, for welds and fastener grids.
    /// </summary>
    private static IReadOnlyList<Entity>? OperandsOf(Entity component) => component switch
    {
        PhysicalWeld weld => weld.ConnectedParts,
        PhysicalFastenerGrid grid => grid.ConnectedParts,
        _ => null
    };

    private static HashSet<Guid> Reached(Guid id, ref Dictionary<Guid, HashSet<Guid>> membersByComponent)
    {
        if (!membersByComponent.TryGetValue(id, out HashSet<Guid>? members))
            membersByComponent[id] = members = new HashSet<Guid>();
        return members;
    }

    private static bool Grow(HashSet<Guid> target, HashSet<Guid> reached)
    {
        int before = target.Count;
        target.UnionWith(reached);
        return target.Count != before;
    }

    /// <summary>
    /// Near and far stations of a component along the member's axis,
    /// measured from <paramref name="origin"/>. A plate is taken by the
    /// vertices of its outline, a weld by its ends, a fastener grid by its
    /// positions or else its origin.
    /// </summary>
    private static bool TryStations(
        Entity component,
        Point3D origin,
        Vector3D outward,
        out double innermost,
        out double outermost)
    {
        var least = double.PositiveInfinity;
        var most = double.NegativeInfinity;
        void Take(Point3D point)
        {
            // This is the signed distance from the origin along outward, and a true distance only
            // when outward has unit length.
            double station = ((point.X - origin.X) * outward.X) + ((point.Y - origin.Y) * outward.Y) +
                             ((point.Z - origin.Z) * outward.Z);
            least = Math.Min(least, station);
            most = Math.Max(most, station);
        }

        switch (component)
        {
            case PhysicalPlate plate:
            {
                LocalCoordinateSystem lcs = plate.LCS;
                PolyLine2D outline = plate.Geometry.Outline;
                Take(ToGlobal(lcs, outline.StartPoint.X, outline.StartPoint.Y));
                // Only segment end points are taken. Each segment's start is the previous end, and
                // the outline's start covers the first one.
                foreach (Segment2D segment in outline.Segments)
                    Take(ToGlobal(lcs, segment.EndPoint.X, segment.EndPoint.Y));
                break;
            }
            case PhysicalWeld weld:
                Take(weld.Start);
                Take(weld.End);
                break;
            case PhysicalFastenerGrid grid:
                IReadOnlyList<Point3D>? positions = grid.Positions;
                // A grid with no positions is placed at its own origin alone.
                if (positions is { Count: > 0 })
                    foreach (Point3D position in positions)
                        Take(position);
                else
                    Take(grid.LCS.Origin);
                break;
            default:
                innermost = 0.0;
                outermost = 0.0;
                return false;
        }

        innermost = least;
        outermost = most;
        return !double.IsPositiveInfinity(least);
    }

    private static bool LiesOn(PhysicalPlate plate, Point3D point)
    {
        LocalCoordinateSystem lcs = plate.LCS;
        if (Unit(lcs.XAxis) is not Vector3D xAxis ||
            Unit(lcs.YAxis) is not Vector3D yAxis ||
            Unit(Geometry3DMath.Cross(xAxis, yAxis)) is not Vector3D normal)
            return false;

        Vector3D local = Geometry3DMath.Subtract(point, lcs.Origin);
        // The point may lie up to twice the plate's thickness off the plane of its coordinate
        // system, on either side.
        if (Math.Abs(Geometry3DMath.Dot(local, normal)) > 2.0 * plate.Thickness)
            return false;

        return OperationConverterHelpers.PointInPolygon(
            OperationConverterHelpers.OutlineVertices(plate.Geometry),
            Geometry3DMath.Dot(local, xAxis),
            Geometry3DMath.Dot(local, yAxis));
    }

    private static Vector3D? Unit(Vector3D v)
    {
        double length = Geometry3DMath.Magnitude(v);
        // Axes shorter than this count as degenerate, and the point is then not on the plate.
        return length < 1e-12 ? null : Geometry3DMath.Scale(v, 1.0 / length);
    }

    // A plate's outline lies in the plane of its local coordinate system.
    private static Point3D ToGlobal(LocalCoordinateSystem lcs, double x, double y) =>
        OperationConverterHelpers.ToGlobal(lcs, x, y);
}
