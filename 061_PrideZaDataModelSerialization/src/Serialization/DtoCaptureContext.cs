namespace PrideZa.DataModel.Serialization.Serialization;

/// <summary>
/// Captures the values entity mappers hand over, each through the value mapper registered for its runtime type.
/// </summary>
public sealed class DtoCaptureContext : IDtoCaptureContext
{
    private readonly Dictionary<Type, IValueDtoMapper> _byValueType = new();

    public DtoCaptureContext(IEnumerable<IValueDtoMapper> mappers)
    {
        foreach (IValueDtoMapper mapper in mappers)
        {
            if (!_byValueType.TryAdd(mapper.ValueType, mapper))
            {
                throw new InvalidOperationException(
                    $"Two value mappers capture '{mapper.ValueType.FullName}': '{_byValueType[mapper.ValueType].TypeId}' and '{mapper.TypeId}'.");
            }
        }
    }

    /// <inheritdoc />
    public ValueDto ToValueDto(object value)
    {
        ArgumentNullException.ThrowIfNull(value);

        // The exact runtime type is looked up, so a value of a type derived from a mapped one is refused rather
        // than written without what its own type adds.
        if (!_byValueType.TryGetValue(value.GetType(), out IValueDtoMapper? mapper))
        {
            throw new InvalidOperationException($"No value mapper captures '{value.GetType().FullName}'.");
        }

        return mapper.ToDto(value, this);
    }
}
