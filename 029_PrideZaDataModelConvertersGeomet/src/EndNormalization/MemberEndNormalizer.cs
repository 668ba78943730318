using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using PrideZa.DataModel.Converters.Geometric.Position;
using PrideZa.DataModel.Geometric.Entities;
using PrideZa.DataModel.Source.Physical;
using PrideZa.DataModel.Source.Physical.Entities;
using Member = PrideZa.DataModel.Source.Physical.Entities.Member;

namespace PrideZa.DataModel.Converters.Geometric.EndNormalization;

/// <summary>
/// Normalizes member ends before connection detection: an end that stops short of the body it
/// frames into, or runs past it, is moved along its own axis onto that body's centroid axis, so the
/// members of one joint meet at one point.
/// </summary>
/// <remarks>
/// <para>
/// The ends of the framing members that are not stubs are normalized; every member with an axis can
/// be the body an end meets. For each end the bodies its outward line runs into within twice the
/// reach are collected (<see cref="MemberEndCandidates"/>) and ordered (<see cref="MemberEndPairing"/>)
/// by the operator's choice for that end, nearest first when there is none.
/// </para>
/// <para>
/// An end on an anchored plate stays where it is. An end that meets no body but continues straight
/// into the end of another member forms a splice: both ends move to the middle of their gap. The
/// other ends are merged with their bodies in dependency order (<see cref="MemberEndDrain"/>): an end
/// settles at the first body that still covers the meeting once that body's own ends are final,
/// skipping bodies it would pass its own far end to reach. It is left as modelled when the move
/// would exceed the reach, or when it would retreat past another member's end that lands on it.
/// </para>
/// </remarks>
public static class MemberEndNormalizer
{
    /// <summary>Largest move of an end [m], the same margin within which detection lets a member end belong to a joint.</summary>
    public const double DefaultReach = 0.5;

    private const double MinAxisLength = 1e-9;

    /// <summary>Why an end came out as it did, as the log counts it.</summary>
    public enum EndReason
    {
        NoCounterpart,
        Normalized,
        PastOwnEnd,
        CarriesOtherEnd,
        HeldByAnchor,
        Spliced,
        TooFar,
        NoCoverage,
    }

    /// <summary>
    /// A member's axis: the first segment's start, the last segment's end, and the outward
    /// direction of each end segment.
    /// </summary>
    public readonly record struct MemberAxis(Point3D StartPoint, Point3D EndPoint, Vector3D StartOutward, Vector3D EndOutward)
    {
        /// <summary>Unit direction out of the member at the given end.</summary>
        public Vector3D Outward(bool atStart) => atStart ? StartOutward : EndOutward;
    }

    /// <summary>What the normalization did to one end.</summary>
    public readonly record struct EndNote(
        MemberEndNormalizationOutcome Outcome,
        EndReason Reason,
        bool Applied,
        double Move,
        double AxisGap,
        string CounterpartName,
        double Limit);

    /// <summary>
    /// The normalized ends of a member: a null point leaves that end where it was modelled.
    /// </summary>
    public readonly record struct NormalizedEnds(Point3D? Start, Point3D? End, EndNote StartNote, EndNote EndNote);

    /// <summary>
    /// The axis of a member; false when it has no segments or an end segment has no length.
    /// </summary>
    public static bool TryGetAxis(Member member, out MemberAxis axis)
    {
        axis = default;
        var segments = member?.MemberSegments;
        if (segments is not { Count: > 0 })
        {
            return false;
        }

        Segment3D first = segments[0].Segment;
        Segment3D last = segments[^1].Segment;
        if (Unit(Geometry3DMath.Subtract(first.StartPoint, first.EndPoint)) is not { } startOutward
            || Unit(Geometry3DMath.Subtract(last.EndPoint, last.StartPoint)) is not { } endOutward)
        {
            return false;
        }

        axis = new MemberAxis(first.StartPoint, last.EndPoint, startOutward, endOutward);
        return true;
    }

    /// <summary>Whether the start is nearer to <paramref name="point"/> than the end; a tie picks the end.</summary>
    public static bool IsStartNearer(MemberAxis axis, Point3D point) =>
        Geometry3DMath.Distance(axis.StartPoint, point) < Geometry3DMath.Distance(axis.EndPoint, point);

    /// <summary>The record the geometric member keeps of an end's normalization.</summary>
    public static MemberEndNormalization ToStored(EndNote note) => new()
    {
        Outcome = note.Outcome,
        Applied = note.Applied,
        Move = note.Move,
        AxisGap = note.AxisGap,
        CounterpartName = note.CounterpartName ?? string.Empty,
        Limit = note.Limit,
    };

    /// <summary>
    /// Normalizes the ends of the model's framing members, keyed by member id.
    /// </summary>
    /// <param name="choiceOf">The operator's choice per end, by the member's source id and end; null or None is the nearest.</param>
    /// <param name="manufacturingComponents">The model's fabrication; built from the model when null.</param>
    public static IReadOnlyDictionary<Guid, NormalizedEnds> Normalize(
        SourceModelPhysical model,
        SegmentPositions positions = null,
        IMemberEndNormalizationLogger logger = null,
        Func<int, bool, MemberEndNormalizationChoice> choiceOf = null,
        FabricationHold manufacturingComponents = null,
        Func<int, ConnectedElementRole?> decidedRoleOf = null,
        double reach = DefaultReach)
    {
        ArgumentNullException.ThrowIfNull(model);
        positions ??= SegmentPositions.AsSourced;
        FabricationHold hold = manufacturingComponents ?? FabricationHold.Build(model.ManufacturingComponents.Values.ToList());
        Func<int, ConnectedElementRole?> decided = DecidedMemberRoles.For(model, decidedRoleOf);

        // Ordered by source id, so the run does not depend on dictionary order.
        List<Member> all = model.Members.Values.OrderBy(m => m.SourceId).ThenBy(m => m.Name, StringComparer.Ordinal).ToList();
        IReadOnlySet<Guid> stubs = MemberStubs.Find(all, decided, positions);
        List<Member> normalized = all.Where(m => DecidedMemberRoles.IsFraming(m, decided) && !stubs.Contains(m.Id) && TryGetAxis(m, out _)).ToList();
        logger?.EndNormalizationStarted(normalized.Count, reach);

        MemberSpatialIndex bodies = MemberSpatialIndex.Of(all, positions);
        MemberSpatialIndex framing = MemberSpatialIndex.Of(normalized, positions);
        var inputs = new List<MemberEndResolutionInput>(2 * normalized.Count);
        foreach (Member member in normalized)
        {
            TryGetAxis(member, out MemberAxis axis);
            foreach (bool atStart in new[] { true, false })
            {
                MemberEndNormalizationChoice choice = choiceOf?.Invoke(member.SourceId, atStart) ?? MemberEndNormalizationChoice.None;
                Point3D tip = atStart ? axis.StartPoint : axis.EndPoint;
                IReadOnlyList<MemberEndPairing.OrderedCandidate> candidates = MemberEndPairing.Order(
                    member, atStart, MemberEndCandidates.Collect(member, atStart, bodies, 2 * reach), 2 * reach,
                    choice == MemberEndNormalizationChoice.None ? MemberEndNormalizationChoice.Nearest : choice);
                inputs.Add(new MemberEndResolutionInput(
                    new MemberEndKey(member.Id, atStart), member, candidates, hold.IsAnchored(member.Id, tip), tip, choice));
            }
        }

        var state = new MemberEndResolutionState(inputs, reach, logger);
        foreach (MemberEndResolutionInput input in inputs)
        {
            if (input.IsAnchor)
            {
                // An anchored end stays on its plate.
                state.Settle(input.Key, null, Unmoved(input.Candidates.Count > 0 ? EndReason.HeldByAnchor : EndReason.NoCounterpart, reach));
            }
            else if (input.Candidates.Count == 0 && !state.IsSettled(input.Key))
            {
                SettleSpliceOrNothing(state, input, framing, reach);
            }
        }

        MemberEndDrain.Resolve(state);

        var result = new Dictionary<Guid, NormalizedEnds>(normalized.Count);
        foreach (Member member in normalized)
        {
            (Point3D? start, EndNote startNote) = state.Result(new MemberEndKey(member.Id, true));
            (Point3D? end, EndNote endNote) = state.Result(new MemberEndKey(member.Id, false));
            result[member.Id] = new NormalizedEnds(start, end, startNote, endNote);
            if (logger != null)
            {
                foreach ((string which, EndNote note) in new[] { ("start", startNote), ("end", endNote) })
                {
                    logger.MemberEndNormalization(member.Name, which, note.Reason.ToString(), note.Move, note.AxisGap, note.CounterpartName ?? string.Empty);
                }
            }
        }

        if (logger != null)
        {
            List<EndNote> notes = result.Values.SelectMany(e => new[] { e.StartNote, e.EndNote }).ToList();
            int Count(EndReason reason) => notes.Count(n => n.Reason == reason);
            logger.EndNormalizationFinished(Count(EndReason.Normalized), Count(EndReason.PastOwnEnd), Count(EndReason.CarriesOtherEnd),
                Count(EndReason.HeldByAnchor), Count(EndReason.Spliced), Count(EndReason.TooFar), Count(EndReason.NoCoverage),
                Count(EndReason.NoCounterpart), notes.Where(n => n.Applied).Select(n => Math.Abs(n.Move)).DefaultIfEmpty(0.0).Max());
        }

        return result;
    }

    /// <summary>A note for an end left where it was modelled.</summary>
    internal static EndNote Unmoved(EndReason reason, double reach, string counterpart = "", double axisGap = 0.0) =>
        new(reason == EndReason.TooFar ? MemberEndNormalizationOutcome.BeyondLimit : MemberEndNormalizationOutcome.None,
            reason, false, 0.0, axisGap, counterpart, reach);

    /// <summary>
    /// An end with nothing to meet either continues into another framing member's end, and both
    /// ends move to the middle of their gap, or stays where it is.
    /// </summary>
    private static void SettleSpliceOrNothing(MemberEndResolutionState state, MemberEndResolutionInput input, MemberSpatialIndex framing, double reach)
    {
        TryGetAxis(input.Member, out MemberAxis axis);
        if (MemberStubs.SplicedOnto(input.Member, input.OriginalPoint, axis.Outward(input.Key.AtStart), framing) is not { } splice)
        {
            state.Settle(input.Key, null, Unmoved(EndReason.NoCounterpart, reach));
            return;
        }

        Point3D middle = Geometry3DMath.Midpoint(input.OriginalPoint, splice.Point);
        double move = Geometry3DMath.Dot(Geometry3DMath.Subtract(middle, input.OriginalPoint), axis.Outward(input.Key.AtStart));
        state.Settle(input.Key, middle, new EndNote(MemberEndNormalizationOutcome.Spliced, EndReason.Spliced, true, move,
            0.0, splice.Host.Name, reach));
    }

    private static Vector3D? Unit(Vector3D v)
    {
        double length = Geometry3DMath.Magnitude(v);
        return length < MinAxisLength ? null : Geometry3DMath.Scale(v, 1.0 / length);
    }
}
