using System;
using CI;
using PrideZa.DataModel.Source.Physical;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Converters.Geometric.EndNormalization;

/// <summary>
/// How the roles the normalization decided are reconciled onto the members the model holds.
/// </summary>
public static class DecidedMemberRoles
{
    /// <summary>
    /// What to ask of a source member about its own role: a source not derived from an analytical
    /// model gets the decided roles as they stand; a derived one gets every member as supporting or
    /// framing, framing wherever supporting was not decided.
    /// </summary>
    public static Func<int, ConnectedElementRole?> For(SourceModelPhysical source,
        Func<int, ConnectedElementRole?> decidedRoleOf)
    {
        // Here decidedRoleOf is returned unchanged and may be null.
        if (!source.IsDerivedFromAnalytical)
        {
            return decidedRoleOf;
        }

        // A null decidedRoleOf, and any decision other than Supporting, including Connecting or
        // none, makes the member Framing.
        return sourceId => decidedRoleOf?.Invoke(sourceId) is ConnectedElementRole.Supporting
            ? ConnectedElementRole.Supporting
            : ConnectedElementRole.Framing;
    }

    /// <summary>
    /// The role the normalization decided for a member — but not for a connecting member, and
    /// only where that role was one of the two real ones.
    /// </summary>
    public static ConnectedElementRole? Of(Member member, Func<int, ConnectedElementRole?> decidedRoleOf)
    {
        // For connecting members, and when there are no decisions, the result is null, so
        // IsFraming falls back to the member's own type, which is never framing for Connecting.
        if (decidedRoleOf == null || member.ConnectedMemberType == ConnectedElementRole.Connecting)
        {
            return null;
        }

        ConnectedElementRole? role = decidedRoleOf(member.SourceId);
        // Any other decided value is dropped to null so that callers use the member's own
        // classification.
        return role is ConnectedElementRole.Framing or ConnectedElementRole.Supporting ? role : null;
    }

    /// <summary>
    /// Whether a member is framing under the normalization's reading — either the role it decided or the
    /// member's own classification.
    /// </summary>
    public static bool IsFraming(Member member, Func<int, ConnectedElementRole?> decidedRoleOf) =>
        Of(member, decidedRoleOf) is { } decided
            ? decided == ConnectedElementRole.Framing
            : member.ConnectedMemberType is not (ConnectedElementRole.Supporting or ConnectedElementRole.Connecting);
}
