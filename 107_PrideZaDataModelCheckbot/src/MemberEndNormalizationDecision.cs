using System;
using System.Collections.Generic;
using PrideZa.DataModel.Geometric.Entities;

namespace PrideZa.DataModel.Checkbot;

/// <summary>
/// The operator's answer for one conflicting end of one member (<c>MemberEndNormalization</c> assert).
/// </summary>
/// <param name="SourceMemberId">The source member the conflicted end belongs to.</param>
/// <param name="AtStart"><see langword="true"/> for the start end, <see langword="false"/> for the finish end.</param>
/// <param name="Choice">The operator's choice for the end.</param>
public readonly record struct MemberEndNormalizationDecision(int SourceMemberId, bool AtStart, MemberEndNormalizationChoice Choice)
{
    /// <summary>
    /// Makes new MemberEndNormalizationDecision() set Choice to None explicitly instead of relying
    /// on zeroing; default(...) and array elements still bypass this constructor.
    /// </summary>
    public MemberEndNormalizationDecision() : this(0, false, MemberEndNormalizationChoice.None)
    {
    }
}

/// <summary>
/// Functional operations over the immutable end-normalization decision list held on <see cref="Project"/>.
/// </summary>
public static class MemberEndNormalizationDecisions
{
    /// <returns>The choice for the given end, or <see cref="MemberEndNormalizationChoice.None"/> when the operator has not been asked.</returns>
    public static MemberEndNormalizationChoice ChoiceOf(IReadOnlyList<MemberEndNormalizationDecision> decisions, int sourceMemberId, bool atStart)
    {
        // Matches on both member and end, so a decision for the other end of the same member is
        // not returned here.
        MemberEndNormalizationDecision? found = Find(decisions, sourceMemberId, atStart);
        // No stored decision maps to None, so callers cannot tell an end never asked about from
        // one explicitly answered with None.
        return found is { } decision ? decision.Choice : MemberEndNormalizationChoice.None;
    }

    /// <returns>A delegate giving the choice for a member end.</returns>
    public static Func<int, bool, MemberEndNormalizationChoice> ChoiceProvider(IReadOnlyList<MemberEndNormalizationDecision> decisions) =>
        (sourceMemberId, atStart) => ChoiceOf(decisions, sourceMemberId, atStart);

    /// <returns>The decision for the given end, or <see langword="null"/>.</returns>
    private static MemberEndNormalizationDecision? Find(IReadOnlyList<MemberEndNormalizationDecision> decisions, int sourceMemberId, bool atStart) =>
        KeyedDecisions.Find(decisions, d => d.SourceMemberId == sourceMemberId && d.AtStart == atStart);

    /// <returns>A new list with <paramref name="decision"/> added, replacing any prior decision for the same end.</returns>
    public static IReadOnlyList<MemberEndNormalizationDecision> Set(IReadOnlyList<MemberEndNormalizationDecision> decisions, MemberEndNormalizationDecision decision) =>
        KeyedDecisions.Set(decisions, decision, d => d.SourceMemberId == decision.SourceMemberId && d.AtStart == decision.AtStart);

    /// <returns>
    /// A new list without either end's decision for <paramref name="sourceMemberId"/>.
    /// </returns>
    public static IReadOnlyList<MemberEndNormalizationDecision> Remove(IReadOnlyList<MemberEndNormalizationDecision> decisions, int sourceMemberId) =>
        KeyedDecisions.Remove(decisions, d => d.SourceMemberId == sourceMemberId);
}
