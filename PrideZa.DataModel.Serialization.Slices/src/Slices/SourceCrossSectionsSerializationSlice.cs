using System.Reflection;
using PrideZa.DataModel.Serialization.Dto.Memberwise;

namespace PrideZa.DataModel.Serialization.Slices;

/// <summary>
/// The serialization members of the source cross-sections (PrideZa.DataModel.Source.CrossSections) and their shapes. Every type has one version, mapped member by member, so there is no
/// migration yet.
/// </summary>
public sealed class SourceCrossSectionsSerializationSlice : ISerializationSlice
{
    public Assembly SliceAssembly => typeof(SourceCrossSectionsSerializationSlice).Assembly;

    public IReadOnlyList<DtoTypeRegistration> Registrations() => MemberwiseRegistrations.Of(EntityMappers(), ValueMappers());

    public IReadOnlyList<IEntityDtoMapper> EntityMappers() => SourceCrossSectionsDtos.EntityMappers();

    public IReadOnlyList<IValueDtoMapper> ValueMappers() => SourceCrossSectionsDtos.ValueMappers();

    public IReadOnlyList<IDtoMigration> Migrations() => [];
}
