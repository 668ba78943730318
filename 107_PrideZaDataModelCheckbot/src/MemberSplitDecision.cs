using System.Collections.Generic;
using System.Linq;

namespace PrideZa.DataModel.Checkbot;

/// <summary>
/// One split the operator asked for on a source member (<c>MemberSplitting</c> assert).
/// </summary>
/// <param name="SourceMemberId">The source member to split.</param>
/// <param name="Distance">Distance from the chosen end.</param>
/// <param name="FromEnd"><see langword="true"/> to measure from the finish end, <see langword="false"/> to measure from the start end.</param>
public readonly record struct MemberSplitDecision(int SourceMemberId, double Distance, bool FromEnd);

/// <summary>
/// Functional operations over the immutable member-splitting decision list held on <see cref="Project"/>.
/// Every method returns a new list; the input is never mutated.
/// </summary>
public static class MemberSplitDecisions
{
    /// <returns>The decisions recorded for one source member.</returns>
    public static IReadOnlyList<MemberSplitDecision> Of(IReadOnlyList<MemberSplitDecision>? decisions, int sourceMemberId)
    {
        // A null list counts as no decisions rather than throwing.
        if (decisions is null)
        {
            return System.Array.Empty<MemberSplitDecision>();
        }

        List<MemberSplitDecision> result = new List<MemberSplitDecision>();
        // Keeps input order; a member may have several splits, and a member with none yields an
        // empty list.
        result.AddRange(decisions.Where(d => d.SourceMemberId == sourceMemberId));

        // Wrapped so callers cannot cast the result back to List and alter it.
        return new System.Collections.ObjectModel.ReadOnlyCollection<MemberSplitDecision>(result);
    }

    /// <returns>A new list with <paramref name="decision"/> added; adding an identical decision again is a no-op.</returns>
    public static IReadOnlyList<MemberSplitDecision> Add(IReadOnlyList<MemberSplitDecision> decisions, MemberSplitDecision decision) =>
        KeyedDecisions.Set(decisions, decision, d => d == decision);

    /// <returns>A new list without <paramref name="decision"/>; removing one that is not there is a no-op.</returns>
    public static IReadOnlyList<MemberSplitDecision> Remove(IReadOnlyList<MemberSplitDecision> decisions, MemberSplitDecision decision) =>
        KeyedDecisions.Remove(decisions, d => d == decision);
}
