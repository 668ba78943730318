/*
 * Record for a checkbot project, version 1. The geometry and the check models and custom conversions
 * are held by id; the operator decisions are lists of nested value records. Version 1 has no
 * connected-member settings, split or position decisions and no model coordinator settings.
 */
#nullable enable

using System;
using System.Collections.Generic;
using PrideZa.DataModel.Connection;

namespace PrideZa.DataModel.Serialization.Dto.Checkbot;

internal sealed class ProjectDto_v1 : EntityDto
{
    public override string TypeId => "checkbot-project";

    public override int Version => 1;

    /// <summary>Id of the geometric model the check models were derived from.</summary>
    public Guid? Geometry { get; set; }

    /// <summary>Ids of the project's check models, in order.</summary>
    public List<Guid>? CheckModels { get; set; }

    public string? ProjectName { get; set; }

    public string? IdentificationName { get; set; }

    public DateTime? IdentificationDate { get; set; }

    public string? ProjectNumber { get; set; }

    public string? ProjectAuthor { get; set; }

    public string? ProjectDescription { get; set; }

    /// <summary>Operator decisions, each a value record of its own type id.</summary>
    public List<ValueDto>? MemberRoleDecisions { get; set; }

    public List<ValueDto>? ConnectionMemberSetDecisions { get; set; }

    public List<ValueDto>? ConnectedMemberModelTypeDecisions { get; set; }

    public List<ValueDto>? MemberCrossSectionDecisions { get; set; }

    public List<ValueDto>? MemberEndNormalizationDecisions { get; set; }

    /// <summary>Ids of the project's custom conversions, in order.</summary>
    public List<Guid>? CustomConversions { get; set; }

    public string? UserParagraph { get; set; }

    public string? UserParagraphTitle { get; set; }

    public string? UserParagraphSubtitle { get; set; }

    /// <summary>Connection project settings serialized to JSON.</summary>
    public string? ProjectSettingsSerialization { get; set; }

    public DesignCode DesignCode { get; set; }

    public string? SteelEdition { get; set; }

    public string? ConcreteEdition { get; set; }
}
