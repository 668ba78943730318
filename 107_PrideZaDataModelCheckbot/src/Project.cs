using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Connection;
using PrideZa.DataModel.Geometric;

namespace PrideZa.DataModel.Checkbot;

/// <summary>
/// A CheckBot project: its check models, the geometry they were derived from, the identification shown in
/// reports, and the operator decisions recorded against the model.
/// </summary>
public record Project : Entity
{
    /// <summary>
    /// The geometric model the project's check models were derived from.
    /// </summary>
    [Loose]
    public GeometricModel? Geometry
    {
        get => GetRefNullable<GeometricModel>();
        init => SetRef(value);
    }

    [Aggregate]
    public EntityList<CheckModel> CheckModels
    {
        get => GetRefList<CheckModel>();
        init => SetRefList(value);
    }

    public string? ProjectName { get; init; }

    public string? IdentificationName { get; init; }

    public DateTime? IdentificationDate { get; init; }

    public string? ProjectNumber { get; init; }

    public string? ProjectAuthor { get; init; }

    public string? ProjectDescription { get; init; }

    public IReadOnlyList<MemberRoleDecision> MemberRoleDecisions { get; init; } = Array.Empty<MemberRoleDecision>();

    public IReadOnlyList<ConnectionMemberSetDecision> ConnectionMemberSetDecisions { get; init; } = Array.Empty<ConnectionMemberSetDecision>();

    public IReadOnlyList<ConnectedMemberModelTypeDecision> ConnectedMemberModelTypeDecisions { get; init; } = Array.Empty<ConnectedMemberModelTypeDecision>();

    public IReadOnlyList<ConnectedMemberSettingsDecision> ConnectedMemberSettingsDecisions { get; init; } = Array.Empty<ConnectedMemberSettingsDecision>();

    public IReadOnlyList<MemberCrossSectionDecision> MemberCrossSectionDecisions { get; init; } = Array.Empty<MemberCrossSectionDecision>();

    public IReadOnlyList<MemberEndNormalizationDecision> MemberEndNormalizationDecisions { get; init; } = Array.Empty<MemberEndNormalizationDecision>();

    public IReadOnlyList<MemberSplitDecision> MemberSplitDecisions { get; init; } = Array.Empty<MemberSplitDecision>();

    public IReadOnlyList<MemberPositionDecision> MemberPositionDecisions { get; init; } = Array.Empty<MemberPositionDecision>();

    /// <summary>
    /// The custom conversions the operator defined for source items.
    /// </summary>
    [Aggregate]
    public EntityList<CustomConversion> CustomConversions
    {
        get => GetRefList<CustomConversion>();
        init => SetRefList(value);
    }

    public string? UserParagraph { get; init; }

    public string? UserParagraphTitle { get; init; }

    public string? UserParagraphSubtitle { get; init; }

    /// <summary>
    /// Connection project settings serialized to JSON.
    /// </summary>
    public string? ProjectSettingsSerialization { get; init; }

    public DesignCode DesignCode { get; init; }

    public string? SteelEdition { get; init; }

    public string? ConcreteEdition { get; init; }

    /// <summary>
    /// Model coordinator settings serialized to JSON.
    /// </summary>
    public string? McSettingsSerialization { get; init; }
}
