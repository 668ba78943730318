using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using PrideZa.DataModel.Serialization.Dto;
using PrideZa.DataModel.Serialization.Generated;
using PrideZa.DataModel.Serialization.Migrations;

namespace PrideZa.DataModel.Serialization.Slices;

/// <summary>
/// The serialization members of the geometric assembly - the generated DTO
/// registrations, entity and value mappers, and the migrations between the
/// versions of its DTOs.
/// </summary>
[ExcludeFromCodeCoverage]
public sealed class GeometricSerializationSlice : ISerializationSlice
{
    /// <inheritdoc />
    /// <inheritdoc />
    public Assembly SliceAssembly => typeof(GeometricSerializationSlice).Assembly;

    /// <inheritdoc />
    /// <inheritdoc />
    public IReadOnlyList<DtoTypeRegistration> Registrations()
    {
        return GeneratedDtos.Registrations();
    }

    /// <inheritdoc />
    /// <inheritdoc />
    public IReadOnlyList<IEntityDtoMapper> EntityMappers()
    {
        return GeneratedDtos.EntityMappers();
    }

    /// <inheritdoc />
    /// <inheritdoc />
    public IReadOnlyList<IValueDtoMapper> ValueMappers()
    {
        return GeneratedDtos.ValueMappers();
    }

    /// <inheritdoc />
    /// <inheritdoc />
    public IReadOnlyList<IDtoMigration> Migrations()
    {
        // Migrations are chained by TypeId and FromVersion, so member-end-normalization needs both
        // steps: a version 1 document goes to 2, then to 3. A new DTO version needs a step from
        // the previous version here, or older documents stop short of the current version.
        return
        [
            new ConnectedMemberDtoV1ToV2Migration(),
            new MemberEndNormalizationDtoV1ToV2Migration(),
            new MemberEndNormalizationDtoV2ToV3Migration(),
        ];
    }
}
