using System.Reflection;
using PrideZa.DataModel.Serialization.Generated;

namespace PrideZa.DataModel.Serialization.Slices;

/// <summary>Slice for the PrideZa.DataModel.CrossSections.Shapes serialization DTOs &amp; mappers.</summary>
public sealed class CrossSectionsShapesSerializationSlice : ISerializationSlice
{
    public Assembly SliceAssembly => typeof(CrossSectionsShapesSerializationSlice).Assembly;

    public IReadOnlyList<DtoTypeRegistration> Registrations() => GeneratedDtos.Registrations();

    public IReadOnlyList<IEntityDtoMapper> EntityMappers() => GeneratedDtos.EntityMappers();

    public IReadOnlyList<IValueDtoMapper> ValueMappers() => GeneratedDtos.ValueMappers();

    /// <summary>Every shape is at version 1, so there is nothing to migrate.</summary>
    public IReadOnlyList<IDtoMigration> Migrations() => [];
}
