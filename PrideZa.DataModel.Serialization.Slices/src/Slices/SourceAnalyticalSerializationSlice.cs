using System.Reflection;
using PrideZa.DataModel.Serialization.Dto.Memberwise;

namespace PrideZa.DataModel.Serialization.Slices;

/// <summary>
/// The serialization members of the analytical source model (PrideZa.DataModel.Source.Analytical): elements, members, loadings and results. Every type has one version, mapped member by member, so there is no
/// migration yet.
/// </summary>
public sealed class SourceAnalyticalSerializationSlice : ISerializationSlice
{
    public Assembly SliceAssembly => typeof(SourceAnalyticalSerializationSlice).Assembly;

    public IReadOnlyList<DtoTypeRegistration> Registrations() => MemberwiseRegistrations.Of(EntityMappers(), ValueMappers());

    public IReadOnlyList<IEntityDtoMapper> EntityMappers() => SourceAnalyticalDtos.EntityMappers();

    public IReadOnlyList<IValueDtoMapper> ValueMappers() => SourceAnalyticalDtos.ValueMappers();

    public IReadOnlyList<IDtoMigration> Migrations() => [];
}
