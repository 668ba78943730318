using System.Collections.Generic;

namespace PrideZa.DataModel.Checkbot;

#nullable enable

/// <summary>
/// Functional operations over the immutable member cross-section decision list held on <see cref="Project"/>.
/// Every method returns a new list; the input is never mutated.
/// </summary>
public static class MemberCrossSectionDecisions
{
    /// <returns>The decision for <paramref name="sourceMemberId"/>, or <see langword="null"/>.</returns>
    public static MemberCrossSectionDecision? Find(IReadOnlyList<MemberCrossSectionDecision> decisions, int sourceMemberId) =>
        KeyedDecisions.Find(decisions, d => d.SourceMemberId == sourceMemberId);

    /// <returns>A new list with <paramref name="decision"/> added, replacing any prior decision for the same member.</returns>
    public static IReadOnlyList<MemberCrossSectionDecision> Set(IReadOnlyList<MemberCrossSectionDecision> decisions, MemberCrossSectionDecision decision) =>
        KeyedDecisions.Set(decisions, decision, d => d.SourceMemberId == decision.SourceMemberId);

    /// <returns>A new list without any decision for <paramref name="sourceMemberId"/>.</returns>
    public static IReadOnlyList<MemberCrossSectionDecision> Remove(IReadOnlyList<MemberCrossSectionDecision> decisions, int sourceMemberId) =>
        KeyedDecisions.Remove(decisions, d => d.SourceMemberId == sourceMemberId);
}
