namespace PrideZa.Common.Renderer.Core;

/// <summary>
/// Compares the names of streams. Two letter casings of the same name stand
/// for the same thing, so every comparison ignores the casing.
/// </summary>
internal static class StreamNames
{
    /// <summary>
    /// Compares two names, ignoring their casings.
    /// </summary>
    public static readonly StringComparer Comparer = StringComparer.OrdinalIgnoreCase;

    /// <summary>
    /// Whether two names stand for the same thing, ignoring their casings.
    /// </summary>
    /// <param name="name">The one name.</param>
    /// <param name="other">The other name.</param>
    public static bool Match(string name, string other) => Comparer.Equals(name, other);

    /// <summary>
    /// Throws if any two of <paramref name="streams"/> are named the same, ignoring their casings.
    /// </summary>
    /// <typeparam name="T">The type of the <paramref name="streams"/>.</typeparam>
    /// <param name="streams">The streams being checked.</param>
    /// <param name="nameOf">Gives a stream's name.</param>
    /// <param name="parameterName">The name of the argument, reported in the error.</param>
    public static void ThrowIfNamedTwice<T>(IReadOnlyList<T> streams, Func<T, string> nameOf, string parameterName)
    {
        // Each pair is compared once, the earlier stream against the later one. For three streams
        // the order is (0,1), (0,2), then (1,2). The error names the later stream of the first
        // clashing pair, in its own casing.
        for (var second = 1; second < streams.Count; second++)
        {
            for (var first = 0; first < second; first++)
            {
                // Match ignores casing, so "Color" and "COLOR" clash.
                if (Match(nameOf(streams[first]), nameOf(streams[second])))
                {
                    throw new ArgumentException($"Two streams are named {nameOf(streams[second])}.",
                        parameterName);
                }
            }
        }
    }
}
