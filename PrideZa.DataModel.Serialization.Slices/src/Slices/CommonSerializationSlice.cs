using System.Reflection;
using PrideZa.DataModel.Serialization.Dto.Common;

namespace PrideZa.DataModel.Serialization.Slices;

/// <summary>
/// The serialization members of the model's common types: the geometry values and library references the other
/// slices' mappers hand over, and nodes and weld data. None of its DTOs has an older version, so it has no migration.
/// </summary>
public sealed class CommonSerializationSlice : ISerializationSlice
{
    public Assembly SliceAssembly => typeof(CommonSerializationSlice).Assembly;

    public IReadOnlyList<DtoTypeRegistration> Registrations() => CommonDtos.Registrations();

    public IReadOnlyList<IEntityDtoMapper> EntityMappers() => CommonDtos.EntityMappers();

    public IReadOnlyList<IValueDtoMapper> ValueMappers() => CommonDtos.ValueMappers();

    public IReadOnlyList<IDtoMigration> Migrations() => [];
}
