/*
 * Throws ArgumentNullException for a null argument and ArgumentException for a null or empty
 * string, each naming the given parameter.
 */
namespace PrideZa.PluginSystem.Common;

/// <summary>Argument checks at the public entry points.</summary>
internal static class Ensure
{
    public static void NotNull(object? value, string paramName)
    {
        if (value is null)
        {
            throw new ArgumentNullException(paramName);
        }
    }

    /// <summary>
    /// An empty string fails the same way as null.
    /// </summary>
    public static void NotEmpty(string? value, string paramName)
    {
        if (string.IsNullOrEmpty(value))
        {
            throw new ArgumentException("Value cannot be null or empty.", paramName);
        }
    }
}
