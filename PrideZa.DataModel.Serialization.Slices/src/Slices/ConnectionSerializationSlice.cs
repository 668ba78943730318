using System.Reflection;
using PrideZa.DataModel.Serialization.Dto.Memberwise;

namespace PrideZa.DataModel.Serialization.Slices;

/// <summary>
/// The serialization members of the connection model (PrideZa.DataModel.Connection): connections, members, plates, operations, targets, grids, fasteners and loading; the cut and weld operations are mapped by the geometric slice. Every type has one version, mapped member by member, so there is no
/// migration yet.
/// </summary>
public sealed class ConnectionSerializationSlice : ISerializationSlice
{
    public Assembly SliceAssembly => typeof(ConnectionSerializationSlice).Assembly;

    public IReadOnlyList<DtoTypeRegistration> Registrations() => MemberwiseRegistrations.Of(EntityMappers(), ValueMappers());

    public IReadOnlyList<IEntityDtoMapper> EntityMappers() => ConnectionDtos.EntityMappers();

    public IReadOnlyList<IValueDtoMapper> ValueMappers() => ConnectionDtos.ValueMappers();

    public IReadOnlyList<IDtoMigration> Migrations() => [];
}
