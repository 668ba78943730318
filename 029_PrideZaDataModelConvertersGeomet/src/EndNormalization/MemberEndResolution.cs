using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using PrideZa.DataModel.Geometric.Entities;
using PrideZa.DataModel.Source.Physical.Entities;
using Member = PrideZa.DataModel.Source.Physical.Entities.Member;
using static PrideZa.DataModel.Converters.Geometric.EndNormalization.MemberEndNormalizer;

namespace PrideZa.DataModel.Converters.Geometric.EndNormalization;

/// <summary>
/// One end to normalize: the member, its bodies in order, whether it is anchored, where it was
/// modelled and the operator's choice for it.
/// </summary>
public sealed record MemberEndResolutionInput(
    MemberEndKey Key,
    Member Member,
    IReadOnlyList<MemberEndPairing.OrderedCandidate> Candidates,
    bool IsAnchor,
    Point3D OriginalPoint,
    MemberEndNormalizationChoice Choice);

/// <summary>How a body bears on an end that would settle on it.</summary>
public enum MemberEndCandidateVerdict
{
    /// <summary>The body covers the meeting: the end may settle there.</summary>
    Covers,

    /// <summary>The body, as its own ends now stand, does not reach the meeting.</summary>
    NotCovered,

    /// <summary>Settling there would take the end to or past the member's other end.</summary>
    ConsumesOwnMember,
}

/// <summary>
/// The ends of one normalization run while they are settled: the bodies each end still has, and
/// where each settled end went.
/// </summary>
public sealed class MemberEndResolutionState
{
    /// <summary>Slack with which a body still covers a meeting beyond its own ends [m].</summary>
    private const double CoverageTolerance = 0.005;

    private readonly Dictionary<MemberEndKey, MemberEndResolutionInput> _inputs;
    private readonly Dictionary<MemberEndKey, List<MemberEndPairing.OrderedCandidate>> _remaining;
    private readonly Dictionary<MemberEndKey, (Point3D? Point, EndNote Note)> _settled = new();
    private readonly Dictionary<MemberEndKey, EndReason> _lastRefusal = new();
    private readonly Dictionary<Guid, int> _unsettledByMember = new();

    public MemberEndResolutionState(IReadOnlyList<MemberEndResolutionInput> ends, double reach, IMemberEndNormalizationLogger logger = null)
    {
        Ends = ends;
        Reach = reach;
        Logger = logger;
        Landings = MemberEndLandings.Find(ends);
        _inputs = ends.ToDictionary(e => e.Key);
        _remaining = ends.ToDictionary(e => e.Key, e => e.Candidates.ToList());
        foreach (MemberEndResolutionInput end in ends)
        {
            _unsettledByMember[end.Key.MemberId] = _unsettledByMember.GetValueOrDefault(end.Key.MemberId) + 1;
        }
    }

    public IReadOnlyList<MemberEndResolutionInput> Ends { get; }

    /// <summary>Largest move of an end.</summary>
    public double Reach { get; }

    internal IMemberEndNormalizationLogger Logger { get; }

    internal MemberEndLandings Landings { get; }

    public MemberEndResolutionInput InputOf(MemberEndKey key) => _inputs[key];

    public bool IsSettled(MemberEndKey key) => _settled.ContainsKey(key);

    /// <summary>A member is final once all its ends are settled; a member with no ends to normalize always is.</summary>
    public bool IsMemberFinal(Guid memberId) => _unsettledByMember.GetValueOrDefault(memberId) == 0;

    /// <summary>The bodies the end has not been turned away from yet, in order.</summary>
    public IReadOnlyList<MemberEndPairing.OrderedCandidate> RemainingCandidates(MemberEndKey key) => _remaining[key];

    /// <summary>Turns the end away from a body that does not cover its meeting.</summary>
    public void Drop(MemberEndKey key, MemberEndPairing.OrderedCandidate candidate) => Remove(key, candidate, EndReason.NoCoverage);

    /// <summary>Turns the end away from a body it could reach only by passing its own far end.</summary>
    public void RefuseForOwnLength(MemberEndKey key, MemberEndPairing.OrderedCandidate candidate) => Remove(key, candidate, EndReason.PastOwnEnd);

    /// <summary>
    /// Weighs a body against the ends as they now stand: the meeting must lie on the body, between its
    /// current ends and within its section, and short of this member's other end.
    /// </summary>
    public MemberEndCandidateVerdict Weigh(MemberEndKey key, MemberEndPairing.OrderedCandidate candidate)
    {
        MemberEndNormalizer.MemberAxis ownAxis = AxisOf(_inputs[key].Member);
        Point3D otherEnd = CurrentEnd(key.MemberId, !key.AtStart, ownAxis);
        double ownLength = Geometry3DMath.Dot(Geometry3DMath.Subtract(_inputs[key].OriginalPoint, otherEnd), ownAxis.Outward(key.AtStart));
        if (MemberEndPairing.ReachesOwnFarEnd(candidate.Meeting.Station, ownLength))
        {
            return MemberEndCandidateVerdict.ConsumesOwnMember;
        }

        double halfSection = Math.Max(candidate.Candidate.Volume.HalfV, candidate.Candidate.Volume.HalfW);
        if (candidate.Meeting.AxisGap > halfSection + CoverageTolerance
            || !MemberEndNormalizer.TryGetAxis(candidate.Candidate.Member, out MemberEndNormalizer.MemberAxis bodyAxis))
        {
            return MemberEndCandidateVerdict.NotCovered;
        }

        Point3D bodyStart = CurrentEnd(candidate.Candidate.Member.Id, true, bodyAxis);
        Point3D bodyEnd = CurrentEnd(candidate.Candidate.Member.Id, false, bodyAxis);
        Vector3D along = Geometry3DMath.Subtract(bodyEnd, bodyStart);
        double length = Geometry3DMath.Magnitude(along);
        if (length < 1e-9)
        {
            return MemberEndCandidateVerdict.NotCovered;
        }

        double station = Geometry3DMath.Dot(Geometry3DMath.Subtract(candidate.Meeting.OnCandidate, bodyStart), along) / length;
        return station >= -CoverageTolerance && station <= length + CoverageTolerance
            ? MemberEndCandidateVerdict.Covers
            : MemberEndCandidateVerdict.NotCovered;
    }

    /// <summary>Settles an end: a null point leaves it where it was modelled.</summary>
    public void Settle(MemberEndKey key, Point3D? point, EndNote note)
    {
        if (_settled.TryAdd(key, (point, note)))
        {
            _unsettledByMember[key.MemberId]--;
        }
    }

    /// <summary>Why the end was last turned away from a body, when it was.</summary>
    internal EndReason? LastRefusal(MemberEndKey key) => _lastRefusal.TryGetValue(key, out EndReason reason) ? reason : null;

    /// <summary>Where the end went, and what was done to it.</summary>
    internal (Point3D? Point, EndNote Note) Result(MemberEndKey key) => _settled[key];

    /// <summary>The end of a member as it now stands: where it settled, or where it was modelled.</summary>
    private Point3D CurrentEnd(Guid memberId, bool atStart, MemberEndNormalizer.MemberAxis axis) =>
        _settled.TryGetValue(new MemberEndKey(memberId, atStart), out var settled) && settled.Point is Point3D moved
            ? moved
            : atStart ? axis.StartPoint : axis.EndPoint;

    private static MemberEndNormalizer.MemberAxis AxisOf(Member member)
    {
        MemberEndNormalizer.TryGetAxis(member, out MemberEndNormalizer.MemberAxis axis);
        return axis;
    }

    private void Remove(MemberEndKey key, MemberEndPairing.OrderedCandidate candidate, EndReason reason)
    {
        _remaining[key].Remove(candidate);
        _lastRefusal[key] = reason;
    }
}

/// <summary>
/// Settles one end at its first body that covers it.
/// </summary>
public static class MemberEndResolver
{
    /// <summary>
    /// Walks the end's remaining bodies in order, turning it away from those that do not cover it
    /// or lie past its own far end, and settles it at the first that does. The end stays where it
    /// was modelled when no body is left, when the move would exceed the reach, or when it would
    /// retreat past another member's end that lands on it.
    /// </summary>
    public static void SettleAtFirstCoveringCandidate(MemberEndResolutionState state, MemberEndKey key)
    {
        if (state.IsSettled(key))
        {
            return;
        }

        MemberEndResolutionInput input = state.InputOf(key);
        foreach (MemberEndPairing.OrderedCandidate candidate in state.RemainingCandidates(key).ToList())
        {
            switch (state.Weigh(key, candidate))
            {
                case MemberEndCandidateVerdict.NotCovered:
                    state.Drop(key, candidate);
                    continue;
                case MemberEndCandidateVerdict.ConsumesOwnMember:
                    state.RefuseForOwnLength(key, candidate);
                    continue;
            }

            MemberEndPairing.Meeting meeting = candidate.Meeting;
            string counterpart = candidate.Candidate.Member.Name;
            if (Math.Abs(meeting.Station) > state.Reach)
            {
                state.Settle(key, null, Unmoved(EndReason.TooFar, state.Reach, counterpart, meeting.AxisGap));
                return;
            }

            if (state.Landings.StrippedBy(input, candidate) is { } landing)
            {
                state.Settle(key, null, Unmoved(EndReason.CarriesOtherEnd, state.Reach, landing.Member.Name, meeting.AxisGap));
                return;
            }

            // An end nobody was asked about, with a body as near on the other side of it, could go
            // either way: it goes to the nearest and is marked for the operator's choice.
            bool ambiguous = input.Choice == MemberEndNormalizationChoice.None && state.RemainingCandidates(key)
                .Any(other => !other.Equals(candidate)
                    && Math.Abs(Math.Abs(other.Meeting.Station) - Math.Abs(meeting.Station)) <= MemberEndPairing.DefaultStationTieTolerance
                    && Math.Sign(other.Meeting.Station) == -Math.Sign(meeting.Station));
            state.Settle(key, meeting.Point, new EndNote(
                ambiguous ? MemberEndNormalizationOutcome.Ambiguous : MemberEndNormalizationOutcome.Moved,
                EndReason.Normalized, true, meeting.Station, meeting.AxisGap, counterpart, state.Reach));
            if (PassesThrough(candidate))
            {
                state.Logger?.MemberEndPassesThrough(counterpart, meeting.OnCandidate.X, meeting.OnCandidate.Y, meeting.OnCandidate.Z);
            }

            return;
        }

        state.Settle(key, null, Unmoved(state.LastRefusal(key) ?? EndReason.NoCounterpart, state.Reach));
    }

    /// <summary>Whether the body runs on past the meeting on both sides, clear of its own ends.</summary>
    private static bool PassesThrough(MemberEndPairing.OrderedCandidate candidate)
    {
        if (!MemberEndNormalizer.TryGetAxis(candidate.Candidate.Member, out MemberEndNormalizer.MemberAxis axis))
        {
            return false;
        }

        double halfSection = Math.Max(candidate.Candidate.Volume.HalfV, candidate.Candidate.Volume.HalfW);
        return Geometry3DMath.Distance(axis.StartPoint, candidate.Meeting.OnCandidate) > halfSection
            && Geometry3DMath.Distance(axis.EndPoint, candidate.Meeting.OnCandidate) > halfSection;
    }
}
