using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.DataModel.Geometric.Entities;
using PrideZa.DataModel.Source.Physical.Entities;
using Member = PrideZa.DataModel.Source.Physical.Entities.Member;
using MemberSegment = PrideZa.DataModel.Source.Physical.Entities.MemberSegment;

namespace PrideZa.DataModel.Converters.Geometric.Position;

/// <summary>
/// The decided segment line of each member, keyed by <see cref="MemberSegment.Id"/>.
///
/// "Not set" is a real answer and folds to the member's own line - <see cref="AsSourced"/> is the
/// common case, so it is shared rather than allocated per member.
/// </summary>
public sealed class SegmentPositions
{
    readonly IReadOnlyDictionary<Guid, SegmentPosition> _decided;

    SegmentPositions(IReadOnlyDictionary<Guid, SegmentPosition> decided)
    {
        _decided = decided;
    }

    /// <summary>
    /// The positions the members' structural model decides, or <see cref="AsSourced"/> when the
    /// caller has no model to ask.
    /// </summary>
    public static SegmentPositions From(
        IEnumerable<Member> members,
        Func<int, MemberPosition?> positionOf)
    {
        // Without a model to ask, the members are not even enumerated, and every segment folds to
        // its authored line.
        if (positionOf == null) return AsSourced;

        var decided = new Dictionary<Guid, SegmentPosition>();
        foreach (var member in members)
        {
            var moved = positionOf(member.SourceId);
            if (!moved.HasValue) continue; // the member's structural model decides nothing

            var position = moved.Value;
            var segments = member.MemberSegments
                .Select(s => s.Segment)
                .ToList();
            // Line ends come back one per segment, in MemberSegments order; the loop below reads
            // them by that same index.
            var lineEnds = MemberPositionLayout.Distribute(
                position.BeginEccentricity,
                position.EndEccentricity,
                segments);
            // Indexer assignment means a segment Id seen again overwrites the earlier decision
            // instead of throwing.
            for (var i = 0; i < member.MemberSegments.Count; i++)
                decided[member.MemberSegments[i].Id] = new SegmentPosition(
                    position.InsertionPoint,
                    position.EccentricityReference,
                    lineEnds[i].Begin,
                    lineEnds[i].End);
        }

        // Members whose model decided nothing add no entries, so Of falls back to their authored
        // lines.
        return new SegmentPositions(decided);
    }

    /// <summary>
    /// The position decided for the segment, or - when it was left "not set" - the position
    /// the segment was authored at.
    /// </summary>
    public SegmentPosition Of(MemberSegment segment)
        => _decided.TryGetValue(segment.Id, out var p) ? p : SegmentPosition.Of(segment);

    /// <summary>
    /// The positions decide nothing - folds to the member as authored.
    /// </summary>
    public static SegmentPositions AsSourced { get; }
        = new(new Dictionary<Guid, SegmentPosition>());
}
