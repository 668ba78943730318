using System.Globalization;

namespace TalvoNor.Importers;

/// <summary>Reads the cells of a row of a Midas result table.</summary>
internal static class MidasHelper
{
    /// <summary>The cell of the column <paramref name="column"/> as <typeparamref name="T"/> (text read with the invariant culture).</summary>
    public static T GetElement<T>(Dictionary<string, string> row, string column)
    {
        if (!row.TryGetValue(column, out string? value))
        {
            throw new KeyNotFoundException($"The Midas result row has no column '{column}'.");
        }

        return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
    }
}
