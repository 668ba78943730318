#nullable enable

using System;
using System.Collections.Generic;
using PrideZa.DataModel;
using PrideZa.DataModel.Checkbot;
using PrideZa.DataModel.Serialization.Dto.Checkbot;

namespace PrideZa.DataModel.Serialization.Generated;

internal sealed class ProjectMapper : IEntityDtoMapper<Project, ProjectDto_v2>
{
    public string TypeId => "checkbot-project";

    /// <summary>
    /// Pairs this mapper with ProjectDto_v2 rather than with an earlier record layout.
    /// </summary>
    public int Version => 2;

    public Type DomainType => typeof(Project);

    public Type DtoType => typeof(ProjectDto_v2);

    public ProjectDto_v2 ToDto(Project source, IDtoCaptureContext context)
    {
        var dto = new ProjectDto_v2();
        dto.Id = source.Id;
        dto.Geometry = ((PrideZa.DataModel.Geometric.GeometricModel?)(source.Geometry))?.Id;
        var checkModelsIds = new List<Guid>();
        foreach (var item in source.CheckModels)
        {
            checkModelsIds.Add(item.Id);
        }
        dto.CheckModels = checkModelsIds;
        dto.ProjectName = source.ProjectName;
        dto.IdentificationName = source.IdentificationName;
        dto.IdentificationDate = source.IdentificationDate;
        dto.ProjectNumber = source.ProjectNumber;
        dto.ProjectAuthor = source.ProjectAuthor;
        dto.ProjectDescription = source.ProjectDescription;
        {
            // Each decision list has its own block so the name optionDtos can be reused. Every
            // decision is converted by the capture context into a polymorphic value record, in
            // list order. An empty list is stored as an empty list, not as null.
            var optionDtos = new List<ValueDto>();
            foreach (var item in source.MemberRoleDecisions)
            {
                optionDtos.Add(context.ToValueDto(item));
            }
            dto.MemberRoleDecisions = optionDtos;
        }
        {
            var optionDtos = new List<ValueDto>();
            foreach (var item in source.ConnectionMemberSetDecisions)
            {
                optionDtos.Add(context.ToValueDto(item));
            }
            dto.ConnectionMemberSetDecisions = optionDtos;
        }
        {
            var optionDtos = new List<ValueDto>();
            foreach (var item in source.ConnectedMemberModelTypeDecisions)
            {
                optionDtos.Add(context.ToValueDto(item));
            }
            dto.ConnectedMemberModelTypeDecisions = optionDtos;
        }
        {
            var optionDtos = new List<ValueDto>();
            foreach (var item in source.ConnectedMemberSettingsDecisions)
            {
                optionDtos.Add(context.ToValueDto(item));
            }
            dto.ConnectedMemberSettingsDecisions = optionDtos;
        }
        {
            var optionDtos = new List<ValueDto>();
            foreach (var item in source.MemberCrossSectionDecisions)
            {
                optionDtos.Add(context.ToValueDto(item));
            }
            dto.MemberCrossSectionDecisions = optionDtos;
        }
        {
            var optionDtos = new List<ValueDto>();
            foreach (var item in source.MemberEndNormalizationDecisions)
            {
                optionDtos.Add(context.ToValueDto(item));
            }
            dto.MemberEndNormalizationDecisions = optionDtos;
        }
        {
            var optionDtos = new List<ValueDto>();
            foreach (var item in source.MemberSplitDecisions)
            {
                optionDtos.Add(context.ToValueDto(item));
            }
            dto.MemberSplitDecisions = optionDtos;
        }
        {
            var optionDtos = new List<ValueDto>();
            foreach (var item in source.MemberPositionDecisions)
            {
                optionDtos.Add(context.ToValueDto(item));
            }
            dto.MemberPositionDecisions = optionDtos;
        }
        // Custom conversions are saved by id in the same way as the check models, so the
        // conversions themselves are not part of this record.
        var customConversionsIds = new List<Guid>();
        foreach (var item in source.CustomConversions)
        {
            customConversionsIds.Add(item.Id);
        }
        dto.CustomConversions = customConversionsIds;
        // The remaining fields, including the two settings serialization strings, the design code
        // and the steel and concrete editions, are copied as they are, with no defaults or checks.
        dto.UserParagraph = source.UserParagraph;
        dto.UserParagraphTitle = source.UserParagraphTitle;
        dto.UserParagraphSubtitle = source.UserParagraphSubtitle;
        dto.ProjectSettingsSerialization = source.ProjectSettingsSerialization;
        dto.DesignCode = source.DesignCode;
        dto.SteelEdition = source.SteelEdition;
        dto.ConcreteEdition = source.ConcreteEdition;
        dto.McSettingsSerialization = source.McSettingsSerialization;
        return dto;
    }

    public Project ToDomain(ProjectDto_v2 source, IDtoRestoreContext context)
    {
        var checkModelsCollection = PrideZa.DataModel.Collections.EntityList<PrideZa.DataModel.Checkbot.CheckModel>.Empty;
        if (source.CheckModels != null)
        {
            foreach (var itemId in source.CheckModels)
            {
                checkModelsCollection = checkModelsCollection.AddReference(itemId, typeof(PrideZa.DataModel.Checkbot.CheckModel));
            }
        }
        // A missing decision list in the record gives an empty list, never null. The same holds
        // for the seven lists that follow.
        List<MemberRoleDecision> memberRoleDecisionsList = new List<MemberRoleDecision>();
        if (source.MemberRoleDecisions != null)
        {
            for (int idx = 0; idx < source.MemberRoleDecisions.Count; idx++)
            {
                // DtoRead.Element converts the value record at index idx to the requested decision
                // type. It also receives the owner type id, the member name and the index, which
                // identify the element being read. For example, the third cross-section decision
                // is read with "MemberCrossSectionDecisions" and index 2.
                memberRoleDecisionsList.Add(DtoRead.Element<MemberRoleDecision>(context, source.MemberRoleDecisions[idx], "checkbot-project", "MemberRoleDecisions", idx));
            }
        }
        List<ConnectionMemberSetDecision> connectionMemberSetDecisionsList = new List<ConnectionMemberSetDecision>();
        if (source.ConnectionMemberSetDecisions != null)
        {
            for (int idx = 0; idx < source.ConnectionMemberSetDecisions.Count; idx++)
            {
                connectionMemberSetDecisionsList.Add(DtoRead.Element<ConnectionMemberSetDecision>(context, source.ConnectionMemberSetDecisions[idx], "checkbot-project", "ConnectionMemberSetDecisions", idx));
            }
        }
        List<ConnectedMemberModelTypeDecision> connectedMemberModelTypeDecisionsList = new List<ConnectedMemberModelTypeDecision>();
        if (source.ConnectedMemberModelTypeDecisions != null)
        {
            for (int idx = 0; idx < source.ConnectedMemberModelTypeDecisions.Count; idx++)
            {
                connectedMemberModelTypeDecisionsList.Add(DtoRead.Element<ConnectedMemberModelTypeDecision>(context, source.ConnectedMemberModelTypeDecisions[idx], "checkbot-project", "ConnectedMemberModelTypeDecisions", idx));
            }
        }
        List<ConnectedMemberSettingsDecision> connectedMemberSettingsDecisionsList = new List<ConnectedMemberSettingsDecision>();
        if (source.ConnectedMemberSettingsDecisions != null)
        {
            for (int idx = 0; idx < source.ConnectedMemberSettingsDecisions.Count; idx++)
            {
                connectedMemberSettingsDecisionsList.Add(DtoRead.Element<ConnectedMemberSettingsDecision>(context, source.ConnectedMemberSettingsDecisions[idx], "checkbot-project", "ConnectedMemberSettingsDecisions", idx));
            }
        }
        List<MemberCrossSectionDecision> memberCrossSectionDecisionsList = new List<MemberCrossSectionDecision>();
        if (source.MemberCrossSectionDecisions != null)
        {
            for (int idx = 0; idx < source.MemberCrossSectionDecisions.Count; idx++)
            {
                memberCrossSectionDecisionsList.Add(DtoRead.Element<MemberCrossSectionDecision>(context, source.MemberCrossSectionDecisions[idx], "checkbot-project", "MemberCrossSectionDecisions", idx));
            }
        }
        List<MemberEndNormalizationDecision> memberEndNormalizationDecisionsList = new List<MemberEndNormalizationDecision>();
        if (source.MemberEndNormalizationDecisions != null)
        {
            for (int idx = 0; idx < source.MemberEndNormalizationDecisions.Count; idx++)
            {
                memberEndNormalizationDecisionsList.Add(DtoRead.Element<MemberEndNormalizationDecision>(context, source.MemberEndNormalizationDecisions[idx], "checkbot-project", "MemberEndNormalizationDecisions", idx));
            }
        }
        List<MemberSplitDecision> memberSplitDecisionsList = new List<MemberSplitDecision>();
        if (source.MemberSplitDecisions != null)
        {
            for (int idx = 0; idx < source.MemberSplitDecisions.Count; idx++)
            {
                memberSplitDecisionsList.Add(DtoRead.Element<MemberSplitDecision>(context, source.MemberSplitDecisions[idx], "checkbot-project", "MemberSplitDecisions", idx));
            }
        }
        List<MemberPositionDecision> memberPositionDecisionsList = new List<MemberPositionDecision>();
        if (source.MemberPositionDecisions != null)
        {
            for (int idx = 0; idx < source.MemberPositionDecisions.Count; idx++)
            {
                memberPositionDecisionsList.Add(DtoRead.Element<MemberPositionDecision>(context, source.MemberPositionDecisions[idx], "checkbot-project", "MemberPositionDecisions", idx));
            }
        }
        // Restores custom conversions as references of type CustomConversion, in stored order,
        // just as the check models are restored above.
        var customConversionsCollection = PrideZa.DataModel.Collections.EntityList<PrideZa.DataModel.Checkbot.CustomConversion>.Empty;
        if (source.CustomConversions != null)
        {
            foreach (var itemId in source.CustomConversions)
            {
                customConversionsCollection = customConversionsCollection.AddReference(itemId, typeof(PrideZa.DataModel.Checkbot.CustomConversion));
            }
        }
        // Geometry is absent from this initializer. It stays unset until WireReferences runs, and
        // it stays unset for good when the record has no geometry id.
        return new Project
        {
            Id = source.Id,
            CheckModels = checkModelsCollection,
            MemberRoleDecisions = memberRoleDecisionsList,
            ConnectionMemberSetDecisions = connectionMemberSetDecisionsList,
            ConnectedMemberModelTypeDecisions = connectedMemberModelTypeDecisionsList,
            ConnectedMemberSettingsDecisions = connectedMemberSettingsDecisionsList,
            MemberCrossSectionDecisions = memberCrossSectionDecisionsList,
            MemberEndNormalizationDecisions = memberEndNormalizationDecisionsList,
            MemberSplitDecisions = memberSplitDecisionsList,
            MemberPositionDecisions = memberPositionDecisionsList,
            CustomConversions = customConversionsCollection,
            ProjectName = source.ProjectName,
            IdentificationName = source.IdentificationName,
            IdentificationDate = source.IdentificationDate,
            ProjectNumber = source.ProjectNumber,
            ProjectAuthor = source.ProjectAuthor,
            ProjectDescription = source.ProjectDescription,
            UserParagraph = source.UserParagraph,
            UserParagraphTitle = source.UserParagraphTitle,
            UserParagraphSubtitle = source.UserParagraphSubtitle,
            ProjectSettingsSerialization = source.ProjectSettingsSerialization,
            DesignCode = source.DesignCode,
            SteelEdition = source.SteelEdition,
            ConcreteEdition = source.ConcreteEdition,
            McSettingsSerialization = source.McSettingsSerialization
        };
    }

    public void WireReferences(Project entity, ProjectDto_v2 source)
    {
        // A stored id is required before the reference is set. After the HasValue check,
        // GetValueOrDefault returns that stored id.
        if (source.Geometry.HasValue)
        {
            var resolvedGeometry = source.Geometry.GetValueOrDefault();
            // The property is named by a string and the target type is given explicitly, so
            // renaming Geometry on Project or changing its type means changing this call too.
            EntityRestore.SetReferenceById((PrideZa.DataModel.Entity)entity, "Geometry", resolvedGeometry, typeof(PrideZa.DataModel.Geometric.GeometricModel));
        }
    }
}
