using System.Collections.Generic;
using System.Linq;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Converters.Geometric.Operations;

/// <summary>
/// Orders the work-plane cuts of one member along its axis and decides which of them extend the
/// member before cutting.
/// </summary>
/// <remarks>
/// A cut belongs to the end nearer to where its plane meets the axis. The cuts of the start come
/// first, then those of the end; at each end the outermost cut comes first, so later cuts trim what
/// it left. Only that outermost cut may extend the member: an inner cut that extended it again
/// would give back the material the outer one removed.
/// </remarks>
public static class WorkPlaneCutOrdering
{
    /// <summary>A cut with the extension its place in the order allows.</summary>
    public readonly record struct OrderedCut(CutByWorkPlane Cut, bool ExtendBeforeCut);

    /// <summary>
    /// The member's axis: the first segment's start and the last segment's end. False when the
    /// member has no segments or its ends coincide.
    /// </summary>
    public static bool TryGetMemberAxis(Member member, out Point3D start, out Point3D end)
    {
        start = default;
        end = default;
        var segments = member?.MemberSegments;
        if (segments is not { Count: > 0 })
        {
            return false;
        }

        start = segments[0].Segment.StartPoint;
        end = segments[^1].Segment.EndPoint;
        return Geometry3DMath.Distance(start, end) > 1e-9;
    }

    /// <summary>
    /// The cuts in the order they apply. A cut whose plane runs along the axis keeps its place
    /// after the others, with its own extension flag.
    /// </summary>
    public static IReadOnlyList<OrderedCut> Order(Point3D axisStart, Point3D axisEnd, IReadOnlyList<CutByWorkPlane> cuts)
    {
        var placed = cuts
            .Select((cut, index) => (Cut: cut, Index: index,
                Position: LineProjection.CrossPlane(axisStart, axisEnd, cut.CuttingObject.PlanePoint, cut.CuttingObject.NormalVector)?.RelativePosition))
            .ToList();

        var result = new List<OrderedCut>(cuts.Count);
        // Start end: the smaller the position, the farther out.
        AddEnd(placed.Where(p => p.Position is < 0.5).OrderBy(p => p.Position).ThenBy(p => p.Index));
        // Far end: the larger the position, the farther out.
        AddEnd(placed.Where(p => p.Position is >= 0.5).OrderByDescending(p => p.Position).ThenBy(p => p.Index));
        result.AddRange(placed.Where(p => p.Position is null).Select(p => new OrderedCut(p.Cut, p.Cut.ExtendBeforeCut)));
        return result;

        void AddEnd(IEnumerable<(CutByWorkPlane Cut, int Index, double? Position)> atEnd)
        {
            bool outermost = true;
            foreach (var (cut, _, _) in atEnd)
            {
                result.Add(new OrderedCut(cut, outermost && cut.ExtendBeforeCut));
                outermost = false;
            }
        }
    }
}
