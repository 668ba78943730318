namespace PrideZa.DataModel.Serialization.Dto.Memberwise;

/// <summary>
/// The registrations of DTOs that have a single version: the (type id, version) each mapper writes, as the current one.
/// </summary>
internal static class MemberwiseRegistrations
{
    internal static IReadOnlyList<DtoTypeRegistration> Of(IEnumerable<IEntityDtoMapper> entityMappers, IEnumerable<IValueDtoMapper> valueMappers)
    {
        return entityMappers.Select(mapper => new DtoTypeRegistration(mapper.TypeId, mapper.Version, mapper.DtoType, isCurrent: true))
            .Concat(valueMappers.Select(mapper => new DtoTypeRegistration(mapper.TypeId, mapper.Version, mapper.DtoType, isCurrent: true)))
            .ToList();
    }
}
