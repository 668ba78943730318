/*
 * Lists every versioned DTO type together with the mappers that convert between domain objects and
 * DTOs. Registrations pairs each type id and version with its DTO class and a flag. EntityMappers
 * and ValueMappers supply the converters for entities, which carry ids and wire references later,
 * and for inline values. Each older version in the table has a migration in the Migrations
 * namespace whose TypeId and FromVersion match it. A DTO read at such a version can therefore be
 * stepped up to the highest registered version, for example "mapping-decision" 1 to 2 to 3.
 */
using PrideZa.DataModel.Serialization.Generated;
using PrideZa.DataModel.Serialization.Serialization;
using PrideZa.Dto.Abstraction;
using System.Collections.Generic;

namespace PrideZa.DataModel.Serialization.Generated;

internal static class GeneratedDtos
{
    /// <summary>
    /// Each call returns a new array. Entries are ordered by type id, then by version. The last
    /// argument is true exactly on the highest version registered for each type id and false on
    /// every older one: "checkbot-project" 1, "connection-member-set-decision" 1,
    /// "connection-to-connections" 1, "mapping-decision" 1 and 2, and "mapping-signals" 1. A new
    /// version of a type needs a new entry here, and the previous highest entry must switch to
    /// false.
    /// </summary>
    internal static IReadOnlyList<DtoTypeRegistration> Registrations()
    {
        // There are 39 entries covering 33 distinct type ids. The type id and version in each
        // entry must match the VersionedDto attribute and the TypeId and Version overrides on that
        // DTO class, as they do for the MappingDecision and MappingSignals DTOs.
        return new DtoTypeRegistration[]
        {
            new DtoTypeRegistration("analytical-element-reference", 1, typeof(PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToAnalytical.AnalyticalElementReferenceDto_v1), true)
        , new DtoTypeRegistration("check-model", 1, typeof(PrideZa.DataModel.Serialization.Dto.Checkbot.CheckModelDto_v1), true)
        , new DtoTypeRegistration("checkbot-project", 1, typeof(PrideZa.DataModel.Serialization.Dto.Checkbot.ProjectDto_v1), false)
        , new DtoTypeRegistration("checkbot-project", 2, typeof(PrideZa.DataModel.Serialization.Dto.Checkbot.ProjectDto_v2), true)
        , new DtoTypeRegistration("connected-member-model-type-decision", 1, typeof(PrideZa.DataModel.Serialization.Dto.Checkbot.ConnectedMemberModelTypeDecisionDto_v1), true)
        , new DtoTypeRegistration("connected-member-settings-decision", 1, typeof(PrideZa.DataModel.Serialization.Dto.Checkbot.ConnectedMemberSettingsDecisionDto_v1), true)
        , new DtoTypeRegistration("connection-check", 1, typeof(PrideZa.DataModel.Serialization.Dto.Checkbot.ConnectionCheckDto_v1), true)
        , new DtoTypeRegistration("connection-check-result", 1, typeof(PrideZa.DataModel.Serialization.Dto.Checkbot.ConnectionCheckResultDto_v1), true)
        , new DtoTypeRegistration("connection-check-result-item", 1, typeof(PrideZa.DataModel.Serialization.Dto.Checkbot.ConnectionCheckResultItemDto_v1), true)
        , new DtoTypeRegistration("connection-member-set-decision", 1, typeof(PrideZa.DataModel.Serialization.Dto.Checkbot.ConnectionMemberSetDecisionDto_v1), false)
        , new DtoTypeRegistration("connection-member-set-decision", 2, typeof(PrideZa.DataModel.Serialization.Dto.Checkbot.ConnectionMemberSetDecisionDto_v2), true)
        , new DtoTypeRegistration("connection-read-point", 1, typeof(PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToAnalytical.ConnectionReadPointDto_v1), true)
        , new DtoTypeRegistration("connection-to-connections", 1, typeof(PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToPhysical.ConnectionToConnectionsDto_v1), false)
        , new DtoTypeRegistration("connection-to-connections", 2, typeof(PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToPhysical.ConnectionToConnectionsDto_v2), true)
        , new DtoTypeRegistration("custom-conversion", 1, typeof(PrideZa.DataModel.Serialization.Dto.Checkbot.CustomConversionDto_v1), true)
        , new DtoTypeRegistration("custom-conversion-application", 1, typeof(PrideZa.DataModel.Serialization.Dto.Checkbot.CustomConversionApplicationDto_v1), true)
        , new DtoTypeRegistration("geometric-to-analytical-entities-mapping", 1, typeof(PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToAnalytical.EntitiesMappingDto_v1), true)
        , new DtoTypeRegistration("geometric-to-analytical-member-segment-to-elements", 1, typeof(PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToAnalytical.MemberSegmentToElementsDto_v1), true)
        , new DtoTypeRegistration("geometric-to-physical-entities-mapping", 1, typeof(PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToPhysical.EntitiesMappingDto_v1), true)
        , new DtoTypeRegistration("mapping-decision", 1, typeof(PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToAnalytical.MappingDecisionDto_v1), false)
        , new DtoTypeRegistration("mapping-decision", 2, typeof(PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToAnalytical.MappingDecisionDto_v2), false)
        , new DtoTypeRegistration("mapping-decision", 3, typeof(PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToAnalytical.MappingDecisionDto_v3), true)
        , new DtoTypeRegistration("mapping-decision-metric", 1, typeof(PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToAnalytical.MappingDecisionMetricDto_v1), true)
        , new DtoTypeRegistration("mapping-decision-subject", 1, typeof(PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToAnalytical.MappingDecisionSubjectDto_v1), true)
        , new DtoTypeRegistration("mapping-signals", 1, typeof(PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToAnalytical.MappingSignalsDto_v1), false)
        , new DtoTypeRegistration("mapping-signals", 2, typeof(PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToAnalytical.MappingSignalsDto_v2), true)
        , new DtoTypeRegistration("member-cross-section-decision", 1, typeof(PrideZa.DataModel.Serialization.Dto.Checkbot.MemberCrossSectionDecisionDto_v1), true)
        , new DtoTypeRegistration("member-end-normalization-decision", 1, typeof(PrideZa.DataModel.Serialization.Dto.Checkbot.MemberEndNormalizationDecisionDto_v1), true)
        , new DtoTypeRegistration("member-mapping", 1, typeof(PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToAnalytical.MemberMappingDto_v1), true)
        , new DtoTypeRegistration("member-position-decision", 1, typeof(PrideZa.DataModel.Serialization.Dto.Checkbot.MemberPositionDecisionDto_v1), true)
        , new DtoTypeRegistration("member-role-decision", 1, typeof(PrideZa.DataModel.Serialization.Dto.Checkbot.MemberRoleDecisionDto_v1), true)
        , new DtoTypeRegistration("member-split-decision", 1, typeof(PrideZa.DataModel.Serialization.Dto.Checkbot.MemberSplitDecisionDto_v1), true)
        , new DtoTypeRegistration("member-to-member-1d", 1, typeof(PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.PhysicalToAnalytical.MemberToMember1DDto_v1), true)
        , new DtoTypeRegistration("member-to-members", 1, typeof(PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToPhysical.MemberToMembersDto_v1), true)
        , new DtoTypeRegistration("model-alignment-settings", 1, typeof(PrideZa.DataModel.Serialization.Dto.Checkbot.ModelAlignmentSettingsDto_v1), true)
        , new DtoTypeRegistration("physical-to-analytical-entities-mapping", 1, typeof(PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.PhysicalToAnalytical.EntitiesMappingDto_v1), true)
        , new DtoTypeRegistration("physical-to-analytical-member-segment-to-elements", 1, typeof(PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.PhysicalToAnalytical.MemberSegmentToElementsDto_v1), true)
        , new DtoTypeRegistration("result-class", 1, typeof(PrideZa.DataModel.Serialization.Dto.Checkbot.ResultClassDto_v1), true)
        , new DtoTypeRegistration("result-class-item", 1, typeof(PrideZa.DataModel.Serialization.Dto.Checkbot.ResultClassItemDto_v1), true)
        };
    }

    internal static IReadOnlyList<IEntityDtoMapper> EntityMappers()
    {
        // Each call builds fresh mapper instances. The two mapper lists together hold 33 mappers,
        // the same number as the distinct type ids registered above.
        return new IEntityDtoMapper[]
        {
            new PrideZa.DataModel.Serialization.Generated.AnalyticalElementReferenceMapper()
            , new PrideZa.DataModel.Serialization.Generated.CheckModelMapper()
            , new PrideZa.DataModel.Serialization.Generated.ProjectMapper()
            , new PrideZa.DataModel.Serialization.Generated.ConnectionCheckMapper()
            , new PrideZa.DataModel.Serialization.Generated.ConnectionCheckResultMapper()
            , new PrideZa.DataModel.Serialization.Generated.ConnectionCheckResultItemMapper()
            , new PrideZa.DataModel.Serialization.Generated.ConnectionToConnectionsMapper()
            , new PrideZa.DataModel.Serialization.Generated.CustomConversionMapper()
            , new PrideZa.DataModel.Serialization.Generated.CustomConversionApplicationMapper()
            , new PrideZa.DataModel.Serialization.Generated.GeometricToAnalyticalEntitiesMappingMapper()
            , new PrideZa.DataModel.Serialization.Generated.GeometricToAnalyticalMemberSegmentToElementsMapper()
            , new PrideZa.DataModel.Serialization.Generated.GeometricToPhysicalEntitiesMappingMapper()
            , new PrideZa.DataModel.Serialization.Generated.MemberMappingMapper()
            , new PrideZa.DataModel.Serialization.Generated.MemberToMember1DMapper()
            , new PrideZa.DataModel.Serialization.Generated.MemberToMembersMapper()
            , new PrideZa.DataModel.Serialization.Generated.PhysicalToAnalyticalEntitiesMappingMapper()
            , new PrideZa.DataModel.Serialization.Generated.PhysicalToAnalyticalMemberSegmentToElementsMapper()
            , new PrideZa.DataModel.Serialization.Generated.ResultClassMapper()
            , new PrideZa.DataModel.Serialization.Generated.ResultClassItemMapper()
        };
    }

    /// <summary>
    /// The 14 value mappers cover decisions, signals, read points and alignment settings. These are
    /// stored inline inside their owner's DTO, as CheckModelMapper does for Alignment, rather than
    /// by id.
    /// </summary>
    internal static IReadOnlyList<IValueDtoMapper> ValueMappers()
    {
        // A new value DTO type needs a mapper added here as well as a registration above.
        return new IValueDtoMapper[]
        {
            new PrideZa.DataModel.Serialization.Generated.ConnectedMemberModelTypeDecisionMapper()
            , new PrideZa.DataModel.Serialization.Generated.ConnectedMemberSettingsDecisionMapper()
            , new PrideZa.DataModel.Serialization.Generated.ConnectionMemberSetDecisionMapper()
            , new PrideZa.DataModel.Serialization.Generated.ConnectionReadPointMapper()
            , new PrideZa.DataModel.Serialization.Generated.MappingDecisionMapper()
            , new PrideZa.DataModel.Serialization.Generated.MappingDecisionMetricMapper()
            , new PrideZa.DataModel.Serialization.Generated.MappingDecisionSubjectMapper()
            , new PrideZa.DataModel.Serialization.Generated.MappingSignalsMapper()
            , new PrideZa.DataModel.Serialization.Generated.MemberCrossSectionDecisionMapper()
            , new PrideZa.DataModel.Serialization.Generated.MemberEndNormalizationDecisionMapper()
            , new PrideZa.DataModel.Serialization.Generated.MemberPositionDecisionMapper()
            , new PrideZa.DataModel.Serialization.Generated.MemberRoleDecisionMapper()
            , new PrideZa.DataModel.Serialization.Generated.MemberSplitDecisionMapper()
            , new PrideZa.DataModel.Serialization.Generated.ModelAlignmentSettingsMapper()
        };
    }
}
