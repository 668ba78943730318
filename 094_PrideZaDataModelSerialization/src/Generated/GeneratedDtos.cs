/*
 * Lists the serialization metadata of the geometric DTOs, which GeometricSerializationSlice
 * returns unchanged. Registrations ties each type id and version to its DTO class. EntityMappers
 * and ValueMappers supply the converters between domain objects and those DTOs. Each call builds a
 * fresh array of new instances.
 */
using System.Collections.Generic;
using PrideZa.DataModel.Serialization.Dto;
using PrideZa.DataModel.Serialization.Dto.Geometric;
using PrideZa.DataModel.Serialization.Dto.Geometric.Entities;

namespace PrideZa.DataModel.Serialization.Generated;

/// <summary>
/// The DTO registrations and mappers of the geometric assembly.
/// </summary>
internal static class GeneratedDtos
{
    /// <summary>
    /// The registration of every DTO type and version.
    /// </summary>
    internal static IReadOnlyList<DtoTypeRegistration> Registrations()
    {
        // Within each type id, the entry flagged true is the highest version: connected-member 2
        // and member-end-normalization 3, while the versions below them are flagged false. Those
        // older versions are the ones the slice's migrations start from, one version step at a
        // time. The shown mappers handle the flagged version, such as ConnectedMemberMapper with
        // Version 2.
        return new DtoTypeRegistration[]
        {
            new DtoTypeRegistration("connected-member", 1, typeof(ConnectedMemberDto_v1), false),
            new DtoTypeRegistration("connected-member", 2, typeof(ConnectedMemberDto_v2), true),
            new DtoTypeRegistration("connection-design", 1, typeof(ConnectionDesignDto_v1), true),
            new DtoTypeRegistration("connection-design-operation", 1, typeof(ConnectionDesignOperationDto_v1), true),
            new DtoTypeRegistration("connection-group", 1, typeof(ConnectionGroupDto_v1), true),
            new DtoTypeRegistration("geometric-connection", 1, typeof(ConnectionDto_v1), true),
            new DtoTypeRegistration("geometric-member", 1, typeof(MemberDto_v1), true),
            new DtoTypeRegistration("geometric-member-segment", 1, typeof(MemberSegmentDto_v1), true),
            new DtoTypeRegistration("geometric-model", 1, typeof(GeometricModelDto_v1), true),
            new DtoTypeRegistration("member-end-normalization", 1, typeof(MemberEndNormalizationDto_v1), false),
            new DtoTypeRegistration("member-end-normalization", 2, typeof(MemberEndNormalizationDto_v2), false),
            new DtoTypeRegistration("member-end-normalization", 3, typeof(MemberEndNormalizationDto_v3), true),
            new DtoTypeRegistration("member-position", 1, typeof(MemberPositionDto_v1), true),
            new DtoTypeRegistration("unassigned-cut-operation", 1, typeof(UnassignedCutOperationDto_v1), true),
            new DtoTypeRegistration("unassigned-weld-operation", 1, typeof(UnassignedWeldOperationDto_v1), true),
        };
    }

    /// <summary>
    /// The mappers of every entity DTO.
    /// </summary>
    internal static IReadOnlyList<IEntityDtoMapper> EntityMappers()
    {
        return new IEntityDtoMapper[]
        {
            new ConnectedMemberMapper(),
            new ConnectionDesignMapper(),
            new ConnectionDesignOperationMapper(),
            new ConnectionGroupMapper(),
            new ConnectionMapper(),
            new MemberMapper(),
            new MemberSegmentMapper(),
            new GeometricModelMapper(),
            new UnassignedCutOperationMapper(),
            new UnassignedWeldOperationMapper(),
        };
    }

    /// <summary>
    /// The mappers of every value DTO.
    /// </summary>
    internal static IReadOnlyList<IValueDtoMapper> ValueMappers()
    {
        // Member end normalization and member position are mapped as values, not entities; neither
        // has a mapper in the entity list above.
        return new IValueDtoMapper[]
        {
            new MemberEndNormalizationMapper(),
            new MemberPositionMapper(),
        };
    }
}
