namespace PrideZa.DataModel.Serialization.Serialization;

/// <summary>
/// Restores value DTOs, each through the value mapper registered for its type id.
/// </summary>
public sealed class DtoRestoreContext : IDtoRestoreContext
{
    private readonly Dictionary<string, IValueDtoMapper> _byTypeId = new();

    public DtoRestoreContext(IEnumerable<IValueDtoMapper> mappers)
    {
        foreach (IValueDtoMapper mapper in mappers)
        {
            if (!_byTypeId.TryAdd(mapper.TypeId, mapper))
            {
                throw new InvalidOperationException($"Two value mappers restore type id '{mapper.TypeId}'.");
            }
        }
    }

    /// <inheritdoc />
    public object ToValue(ValueDto dto)
    {
        ArgumentNullException.ThrowIfNull(dto);

        if (!_byTypeId.TryGetValue(dto.TypeId, out IValueDtoMapper? mapper))
        {
            throw DtoFormatException.Refusing(DtoFormatCause.UnknownTypeId, $"No value mapper restores type id '{dto.TypeId}'.");
        }

        // A mapper reads only the version it writes; older ones reach it through the migrations.
        if (dto.Version != mapper.Version || !mapper.DtoType.IsInstanceOfType(dto))
        {
            throw new DtoFormatException(
                $"'{dto.TypeId}' version {dto.Version} ('{dto.GetType().Name}') reached restore, but its mapper reads version " +
                $"{mapper.Version} ('{mapper.DtoType.Name}'): the document was not brought to the current version.");
        }

        return mapper.ToDomain(dto, this);
    }
}
