using System.Collections.Generic;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Geometric.Entities;
using PrideZa.DataModel.Source.Physical.Entities;
using Member = PrideZa.DataModel.Source.Physical.Entities.Member;
using MemberSegment = PrideZa.DataModel.Source.Physical.Entities.MemberSegment;

namespace PrideZa.DataModel.Converters.Geometric.EndNormalization;

/// <summary>
/// Candidates are filtered by reach and by the member's own far end, then sorted into the order the
/// summary describes.
/// </summary>
public static class MemberEndPairing
{
    /// <summary>
    /// Candidates that reach this end. They are ordered by meeting station first, then by the chosen
    /// preference for a station before or beyond the end. Ties go to the smaller gap between the axes,
    /// then the larger section, then the lower source id.
    /// </summary>
    public static IReadOnlyList<OrderedCandidate> Order(
        Member member, bool atStart, IReadOnlyList<MemberEndCandidates.Candidate> candidates,
        double reach, MemberEndNormalizationChoice choice = MemberEndNormalizationChoice.Nearest)
    {
        var ordered = new List<OrderedCandidate>();
        double ownLength = OwnLength(member);
        foreach (var candidate in candidates)
        {
            if (!TryMeet(member, atStart, candidate, out Meeting meeting)) continue;
            // Reach applies on both sides of the end, so a station behind the end by more than
            // reach is dropped too.
            if (System.Math.Abs(meeting.Station) > reach) continue;
            // A station this far behind the end lies at or past the member's other end. With
            // length 3.0, -3.0 is dropped and -2.9 is kept.
            if (ReachesOwnFarEnd(meeting.Station, ownLength)) continue;
            ordered.Add(new OrderedCandidate(candidate, meeting));
        }
        ordered.Sort((left, right) => Compare(left, right, choice));
        return ordered;
    }

    private static int Compare(OrderedCandidate left, OrderedCandidate right, MemberEndNormalizationChoice choice)
    {
        // Stations are compared by distance from the end, not sign. With tolerance 0.005, 0.012
        // and -0.009 both round to bucket 2 and tie, so the preference rank decides.
        int byStation = Quantize(left.Meeting.Station, DefaultStationTieTolerance).CompareTo(
            Quantize(right.Meeting.Station, DefaultStationTieTolerance));
        if (byStation != 0) return byStation;
        int byPreference = PreferenceRank(left, choice).CompareTo(PreferenceRank(right, choice));
        if (byPreference != 0) return byPreference;
        int byGap = Quantize(left.Meeting.AxisGap, DefaultStationTieTolerance).CompareTo(
            Quantize(right.Meeting.AxisGap, DefaultStationTieTolerance));
        if (byGap != 0) return byGap;
        // Right is compared to left so that the larger area sorts first.
        int byArea = SectionArea(right.Candidate).CompareTo(SectionArea(left.Candidate));
        return byArea != 0 ? byArea : left.Candidate.Member.SourceId.CompareTo(right.Candidate.Member.SourceId);
    }

    /// <summary>
    /// Whether a station lies behind the end by at least the member's own length, which means it
    /// reaches the member's far end.
    /// </summary>
    public static bool ReachesOwnFarEnd(double station, double ownLength)
    {
        // The tolerance lets a station equal to the length, give or take rounding, still count.
        // With a length of 0, every negative station counts.
        return station < 0d && -station >= ownLength - OnPointTolerance;
    }

    private static double OwnLength(Member member)
    {
        // A member without an axis gets length 0.
        return MemberEndNormalizer.TryGetAxis(member, out var axis)
            ? Geometry3DMath.Distance(axis.StartPoint, axis.EndPoint)
            : 0d;
    }

    private static int PreferenceRank(OrderedCandidate candidate, MemberEndNormalizationChoice choice)
    {
        // A station on the end node ranks first under every choice.
        if (System.Math.Abs(candidate.Meeting.Station) < OnPointTolerance) return 0;
        // Positive stations lie beyond the end, along the outward direction.
        bool beyondEnd = candidate.Meeting.Station > 0d;
        bool preferred = choice == MemberEndNormalizationChoice.ReachBeyondEnd ? !beyondEnd : beyondEnd;
        return preferred ? 0 : 1;
    }

    private static long Quantize(double value, double tolerance)
    {
        // Rounding to the nearest bucket means close values can still split. With 0.005, 0.0124
        // gives 2 and 0.0126 gives 3.
        return (long)System.Math.Round(System.Math.Abs(value) / tolerance);
    }

    private static double SectionArea(MemberEndCandidates.Candidate candidate)
    {
        // Four times the product of the half sizes is the full rectangle area. For example, 0.15
        // and 0.1 give 0.06.
        return 4d * candidate.Volume.HalfV * candidate.Volume.HalfW;
    }

    /// <summary>Stations closer to zero than this count as meeting the end node itself.</summary>
    private const double OnPointTolerance = 1e-09;

    /// <summary>
    /// Also used to bucket axis gaps, in the model's length units.
    /// </summary>
    public const double DefaultStationTieTolerance = 0.005;

    /// <summary>
    /// Finds where the end's outward direction passes closest to the candidate's axis. The station is
    /// measured along the member's own outward direction, with 0 at the end node. The axis gap is the
    /// distance between the two axes.
    /// </summary>
    public static bool TryMeet(Member member, bool atStart, MemberEndCandidates.Candidate candidate, out Meeting meeting)
    {
        meeting = default;
        if (!MemberEndNormalizer.TryGetAxis(member, out MemberEndNormalizer.MemberAxis axis)) return false;
        Point3D node = atStart ? axis.StartPoint : axis.EndPoint;
        Vector3D outward = axis.Outward(atStart);
        EntityList<MemberSegment> segments = member.MemberSegments;
        (Point3D First, Point3D Second) end = MemberSweptVolume.CentroidAxis(atStart ? segments[0] : segments[^1]);
        // The approach is measured from the end segment's centroid end. The meeting point is
        // placed from the axis node using that same station.
        Point3D endNode = atStart ? end.First : end.Second;
        (Point3D First, Point3D Second) candidateAxis = MemberSweptVolume.CentroidAxis(candidate.Segment);
        // The first line runs one outward vector ahead of the end, so its relative position is the
        // station in multiples of that vector.
        ClosestApproachResult? approach = LineProjection.ClosestApproach(
            endNode, new Point3D(endNode.X + outward.X, endNode.Y + outward.Y, endNode.Z + outward.Z),
            candidateAxis.First, candidateAxis.Second, tolerance: 1e-10, parallelTolerance: 1e-06);
        // Without a closest approach the candidate is left out of the ordering.
        if (approach is not ClosestApproachResult result) return false;
        // Near-zero stations are snapped to exactly 0 so the sign checks treat them as on the end
        // node.
        double station = System.Math.Abs(result.RelativePositionOnFirst) < OnPointTolerance
            ? 0d : result.RelativePositionOnFirst;
        meeting = new Meeting(
            new Point3D(node.X + outward.X * station, node.Y + outward.Y * station, node.Z + outward.Z * station),
            station, result.Gap, result.PointOnSecond);
        return true;
    }

    public readonly record struct Meeting(Point3D Point, double Station, double AxisGap, Point3D OnCandidate);

    public readonly record struct OrderedCandidate(MemberEndCandidates.Candidate Candidate, Meeting Meeting);
}
