/*
 * Exposes this assembly's cross-section DTO registrations, mappers and migrations to the
 * serializer as one slice. The first three lists come straight from GeneratedDtos.
 */
using System.Reflection;
using PrideZa.DataModel.Serialization.Generated;
using PrideZa.DataModel.Serialization.Migrations;

namespace PrideZa.DataModel.Serialization.Slices;

/// <summary>Slice for the PrideZa.DataModel.CrossSections serialization DTOs &amp; mappers.</summary>
public sealed class CrossSectionsSerializationSlice : ISerializationSlice
{
    public Assembly SliceAssembly => typeof(CrossSectionsSerializationSlice).Assembly;

    public IReadOnlyList<DtoTypeRegistration> Registrations() => GeneratedDtos.Registrations();

    public IReadOnlyList<IEntityDtoMapper> EntityMappers() => GeneratedDtos.EntityMappers();

    public IReadOnlyList<IValueDtoMapper> ValueMappers() => GeneratedDtos.ValueMappers();

    /// <summary>
    /// The one migration turns stored single-component-cross-section v1 records into v2, so
    /// SingleComponentCrossSectionMapper can read them.
    /// </summary>
    public IReadOnlyList<IDtoMigration> Migrations() => [new SingleComponentCrossSectionDtoV1ToV2Migration()];
}
