using System.Reflection;
using PrideZa.DataModel.Serialization.Dto.Memberwise;

namespace PrideZa.DataModel.Serialization.Slices;

/// <summary>
/// The serialization members of the source materials (PrideZa.DataModel.Source.Materials) and their weld data. Every type has one version, mapped member by member, so there is no
/// migration yet.
/// </summary>
public sealed class SourceMaterialsSerializationSlice : ISerializationSlice
{
    public Assembly SliceAssembly => typeof(SourceMaterialsSerializationSlice).Assembly;

    public IReadOnlyList<DtoTypeRegistration> Registrations() => MemberwiseRegistrations.Of(EntityMappers(), ValueMappers());

    public IReadOnlyList<IEntityDtoMapper> EntityMappers() => SourceMaterialsDtos.EntityMappers();

    public IReadOnlyList<IValueDtoMapper> ValueMappers() => SourceMaterialsDtos.ValueMappers();

    public IReadOnlyList<IDtoMigration> Migrations() => [];
}
