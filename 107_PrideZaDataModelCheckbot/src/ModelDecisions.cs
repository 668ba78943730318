using System;

namespace PrideZa.DataModel.Checkbot;

/// <summary>
/// Helpers that roll up many decision kinds at once.
/// </summary>
public static class ModelDecisions
{
    /// <returns>
    /// A copy of <paramref name="project"/> with every model-modifying decision removed. Those decisions were recorded against a model
    /// that has since changed, so they may no longer be valid.
    /// </returns>
    public static Project Cleared(Project project)
    {
        ArgumentNullException.ThrowIfNull(project);
        // with copies every other property unchanged, so a decision list not named here survives
        // model edits; each new model-modifying kind must be cleared here too.
        return project with
        {
            MemberRoleDecisions = System.Array.Empty<MemberRoleDecision>(),
            ConnectionMemberSetDecisions = System.Array.Empty<ConnectionMemberSetDecision>(),
            ConnectedMemberModelTypeDecisions = System.Array.Empty<ConnectedMemberModelTypeDecision>(),
            ConnectedMemberSettingsDecisions = System.Array.Empty<ConnectedMemberSettingsDecision>(),
            MemberCrossSectionDecisions = System.Array.Empty<MemberCrossSectionDecision>(),
            MemberSplitDecisions = System.Array.Empty<MemberSplitDecision>(),
            MemberEndNormalizationDecisions = System.Array.Empty<MemberEndNormalizationDecision>(),
            MemberPositionDecisions = System.Array.Empty<MemberPositionDecision>()
        };
    }
}
