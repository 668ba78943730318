using System;
using System.Collections.Generic;
using PrideZa.DataModel.Geometric.Entities;

namespace PrideZa.DataModel.Checkbot;

/// <summary>
/// The member position resolution the operator chose for one source member (<c>MemberPosition</c> assert).
/// </summary>
/// <param name="SourceMemberId">The source member the resolution applies to.</param>
/// <param name="Position">The chosen position.</param>
public readonly record struct MemberPositionDecision(int SourceMemberId, MemberPosition Position);

/// <summary>
/// Functional operations over the immutable member-position decision list held on <see cref="Project"/>.
/// </summary>
public static class MemberPositionDecisions
{
    /// <returns>A new list with <paramref name="decision"/> added, replacing any prior decision for the same member.</returns>
    public static IReadOnlyList<MemberPositionDecision> Set(IReadOnlyList<MemberPositionDecision> decisions, MemberPositionDecision decision) =>
        KeyedDecisions.Set(decisions, decision, d => d.SourceMemberId == decision.SourceMemberId);

    /// <returns>A new list without any decision for <paramref name="sourceMemberId"/>.</returns>
    public static IReadOnlyList<MemberPositionDecision> Remove(IReadOnlyList<MemberPositionDecision> decisions, int sourceMemberId) =>
        KeyedDecisions.Remove(decisions, d => d.SourceMemberId == sourceMemberId);

    /// <returns>A delegate giving the chosen position for a source member, or <see langword="null"/> when none was chosen.</returns>
    public static Func<int, MemberPosition?> PositionProvider(IReadOnlyList<MemberPositionDecision> decisions) =>
        sourceMemberId => KeyedDecisions.Find(decisions, d => d.SourceMemberId == sourceMemberId) is { } decision ? decision.Position : null;
}
