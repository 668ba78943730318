using System;
using System.Collections.Generic;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Geometric.Entities;
using PrideZa.DataModel.Source.Physical.Entities;
using Member = PrideZa.DataModel.Source.Physical.Entities.Member;

namespace PrideZa.DataModel.Converters.Geometric.EndNormalization;

/// <summary>
/// The member end positions produced by the normalization pass: the nodes the pass moved, and the
/// outcome of normalizing each end. <see cref="AsModelled"/> is every member as authored;
/// <see cref="From"/> builds the positions from the ends a pass chose.
/// </summary>
public sealed class MemberEndPositions
{
    /// <summary>
    /// A null slot means that end stays where it was authored.
    /// </summary>
    private readonly IReadOnlyDictionary<Guid, (Point3D? Start, Point3D? End)> _moved;
    private readonly IReadOnlyDictionary<(Guid MemberId, bool AtStart), MemberEndNormalizationOutcome> _outcomes;

    private MemberEndPositions(
        IReadOnlyDictionary<Guid, (Point3D? Start, Point3D? End)> moved,
        IReadOnlyDictionary<(Guid MemberId, bool AtStart), MemberEndNormalizationOutcome> outcomes)
    {
        _moved = moved;
        _outcomes = outcomes;
    }

    /// <summary>Every member exactly as authored, with nothing moved and no outcomes.</summary>
    public static MemberEndPositions AsModelled { get; } = new(
        new Dictionary<Guid, (Point3D?, Point3D?)>(),
        new Dictionary<(Guid, bool), MemberEndNormalizationOutcome>());

    /// <summary>Both ends a given pass chose, each carrying the outcome its measurement produced.</summary>
    public static MemberEndPositions From(IReadOnlyDictionary<Guid, MemberEndNormalizer.NormalizedEnds> ends)
    {
        Dictionary<Guid, (Point3D? Start, Point3D? End)> moved = new(ends.Count);
        Dictionary<(Guid, bool), MemberEndNormalizationOutcome> outcomes = new(2 * ends.Count);
        foreach (var (memberId, normalized) in ends)
        {
            // Only members with at least one moved end are stored.
            if (normalized.Start is not null || normalized.End is not null)
                moved[memberId] = (normalized.Start, normalized.End);
            // Outcomes are kept for both ends of every member in the pass, moved or not.
            outcomes[(memberId, true)] = normalized.StartNote.Outcome;
            outcomes[(memberId, false)] = normalized.EndNote.Outcome;
        }

        return new MemberEndPositions(moved, outcomes);
    }

    internal MemberEndNormalizationOutcome? OutcomeOf(Member member, bool atStart)
    {
        // Null means the end was not part of the pass.
        return _outcomes.TryGetValue((member.Id, atStart), out MemberEndNormalizationOutcome outcome) ? outcome : null;
    }

    /// <summary>
    /// The member's ends as they stand after the pass and its nodes have moved: the first
    /// segment's near end and the last segment's far end. A member with no segments has none.
    /// </summary>
    public (Point3D Start, Point3D End)? EndpointsOf(Member member)
    {
        var segments = member.MemberSegments;
        if (segments.Count == 0) return null;
        Point3D start = segments[0].Segment.StartPoint;
        Point3D end = segments[^1].Segment.EndPoint;
        if (_moved.TryGetValue(member.Id, out var node))
        {
            // Each end is overridden on its own, so a member can have one end moved and the other
            // authored.
            start = node.Start ?? start;
            end = node.End ?? end;
        }

        return (start, end);
    }

    /// <summary>
    /// Whether the member's start is the end nearest <paramref name="plane"/>, measured on the
    /// post-pass endpoints. <see langword="true"/> when no position along the member can be measured.
    /// </summary>
    internal bool? IsStartNearestToPlane(Member member, WorkPlane plane)
    {
        (Point3D Start, Point3D End)? endpoints = EndpointsOf(member);
        // Only a member with no segments gives null.
        if (endpoints is not { } ends) return null;
        (Point3D start, Point3D end) = ends;
        // The plane crossing is tried first. If it yields nothing, the plane point projected onto
        // the member line is used instead.
        double? crossing = LineProjection.CrossPlane(start, end, plane.PlanePoint, plane.NormalVector, 1e-06)?.RelativePosition
            ?? LineProjection.ProjectOntoLine(plane.PlanePoint, start, end, 1e-10)?.RelativePosition;
        // A position below 0.5 picks the start, and exactly 0.5 picks the end.
        return crossing is { } position ? position < 0.5 : true;
    }
}
