namespace PrideZa.DataModel.Serialization.Dto.Common;

/// <summary>
/// The list members of the common values: each entry goes through the value mapper of its own type.
/// </summary>
internal static class CommonValueLists
{
    internal static List<ValueDto> Capture<T>(IEnumerable<T> values, IDtoCaptureContext context)
    {
        return values.Select(value => context.ToValueDto(value)).ToList();
    }

    /// <summary>A list the DTO left unset restores as empty, as the values start out.</summary>
    internal static IReadOnlyList<T> Restore<T>(List<ValueDto> dtos, IDtoRestoreContext context, string typeId, string member)
    {
        if (dtos == null)
        {
            return [];
        }

        List<T> values = new(dtos.Count);
        for (int i = 0; i < dtos.Count; i++)
        {
            values.Add(DtoRead.Element<T>(context, dtos[i], typeId, member, i));
        }

        return values;
    }
}
