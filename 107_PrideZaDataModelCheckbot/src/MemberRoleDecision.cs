using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.DataModel.Checkbot.Mapping.GeometricToPhysical;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Checkbot;

/// <summary>
/// The operator's answer for the role of one source member (<c>MemberNotConnected</c> and <c>ConnectedMemberTypeConsistency</c> asserts).
/// </summary>
/// <param name="SourceMemberId">The source member the role applies to.</param>
/// <param name="Role">The chosen role.</param>
public readonly record struct MemberRoleDecision(int SourceMemberId, ConnectedElementRole Role)
{
    /// <summary>
    /// Chains to the primary constructor so the id lists below start empty.
    /// default(MemberRoleDecision) bypasses it, leaving Role at its zero value and both lists null.
    /// </summary>
    public MemberRoleDecision() : this(0, default)
    {
    }

    /// <remarks>
    /// The connection points the member is continuous at, as geometry ids.
    /// </remarks>
    public IReadOnlyList<int> ContinuousConnectionPointIds { get; init; } = Array.Empty<int>();

    /// <remarks>
    /// The connection points the member is switched at, as geometry ids.
    /// </remarks>
    public IReadOnlyList<int> SwitchedConnectionPointIds { get; init; } = Array.Empty<int>();
}

/// <summary>
/// Functional operations over the immutable member-role decision list held on <see cref="Project"/>.
/// </summary>
public static class MemberRoleDecisions
{
    /// <remarks>
    /// The source member's own <see cref="Member.ConnectedMemberType"/> is never altered.
    /// </remarks>
    /// <returns>The role a member is treated as: its decision when the operator gave one, otherwise detected from the connections it is in.</returns>
    public static ConnectedElementRole EffectiveRole(Member member, IReadOnlyList<MemberRoleDecision> decisions, EntitiesMapping? geometricToPhysical) =>
        EffectiveRoles(decisions, geometricToPhysical)(member);

    /// <summary>
    /// Builds <see cref="EffectiveRole(Source.Physical.Entities.Member, IReadOnlyList{MemberRoleDecision}, Checkbot.Mapping.GeometricToPhysical.EntitiesMapping)"/> for a whole pass.
    /// </summary>
    /// <remarks>
    /// Precomputes the two membership sets once. The single-member form recomputes them on every call
    /// (they are scans over every connection), which is fine for one conversion but quadratic when a whole pass asks for every member.
    /// </remarks>
    public static Func<Member, ConnectedElementRole> EffectiveRoles(IReadOnlyList<MemberRoleDecision> decisions, EntitiesMapping? geometricToPhysical)
    {
        // Keyed by the member's Guid Id, while operator decisions are keyed by its int SourceId.
        HashSet<Guid> structural = new HashSet<Guid>();
        HashSet<Guid> connected = new HashSet<Guid>();
        // A null mapping yields empty sets, so every member without a decision is detected as Bar
        // when its own type is Bar, otherwise Analyzed.
        foreach (ConnectionToConnections projection in geometricToPhysical?.Connections.Values ?? Array.Empty<ConnectionToConnections>())
        {
            structural.UnionWith(projection.StructuralMemberIds);
            connected.UnionWith(projection.MemberIds);
        }

        // The returned delegate reuses these sets, so later changes to the mapping are not seen;
        // build a new delegate per pass.
        return member =>
        {
            ArgumentNullException.ThrowIfNull(member);
            // An operator decision wins outright, even for a member that is structural in some
            // connection.
            MemberRoleDecision? decision = Find(decisions, member.SourceId);
            return decision is { } found
                ? found.Role
                : DetectedRole(member, structural.Contains(member.Id), connected.Contains(member.Id));
        };
    }

    /// <returns>The role detection gives a member, before any operator decision.</returns>
    /// <remarks>Being structural in any connection wins over the member's own bar type.</remarks>
    public static ConnectedElementRole DetectedRole(Member member, bool structuralInAnyConnection, bool inAnyConnection)
    {
        ArgumentNullException.ThrowIfNull(member);
        // Checked before the member's own type, so a Bar that is structural in any connection is
        // still Analyzed.
        if (structuralInAnyConnection)
        {
            return ConnectedElementRole.Analyzed;
        }

        if (member.ConnectedMemberType == ConnectedElementRole.Bar)
        {
            return ConnectedElementRole.Bar;
        }

        // Not structural anywhere: in at least one connection gives Switched, in none gives
        // Analyzed.
        return inAnyConnection ? ConnectedElementRole.Switched : ConnectedElementRole.Analyzed;
    }

    /// <returns>A delegate giving the chosen role for a source member, or <see langword="null"/> when the operator chose nothing.</returns>
    public static Func<int, ConnectedElementRole?>? RoleProvider(IReadOnlyList<MemberRoleDecision> decisions) =>
        decisions is null || decisions.Count == 0
            ? null
            : sourceMemberId => Find(decisions, sourceMemberId) is { } decision ? decision.Role : null;

    /// <returns>The decision for the given member, or <see langword="null"/>.</returns>
    public static MemberRoleDecision? Find(IReadOnlyList<MemberRoleDecision> decisions, int sourceMemberId) =>
        KeyedDecisions.Find(decisions, d => d.SourceMemberId == sourceMemberId);

    /// <returns>A new list with <paramref name="decision"/> added, replacing any prior decision for the same member.</returns>
    public static IReadOnlyList<MemberRoleDecision> Set(IReadOnlyList<MemberRoleDecision> decisions, MemberRoleDecision decision) =>
        KeyedDecisions.Set(decisions, decision, d => d.SourceMemberId == decision.SourceMemberId);

    /// <returns>A new list without any decision for <paramref name="sourceMemberId"/>.</returns>
    public static IReadOnlyList<MemberRoleDecision> Remove(IReadOnlyList<MemberRoleDecision> decisions, int sourceMemberId) =>
        KeyedDecisions.Remove(decisions, d => d.SourceMemberId == sourceMemberId);
}
