/*
 * Throws InvalidOperationException, and DoesNotReturn tells flow analysis that calls here never
 * return.
 */
using System.Diagnostics.CodeAnalysis;

namespace PrideZa.PluginSystem.Utils;

internal static class Throw
{
    [DoesNotReturn]
    public static void InvalidOperationException(string message)
    {
        throw new InvalidOperationException(message);
    }
}
