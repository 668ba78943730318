using System.Collections.Generic;

namespace PrideZa.ModelCoordinator.ConnectionSimilarity.Engine;

/// <summary>
/// The process codes of section and material: the process-wide table
/// name ↔ integer code, assigned in order of first appearance.
/// </summary>
internal static class Codes
{
    static readonly Dictionary<string, int> Map = new();
    static readonly object Gate = new();

    /// <summary>The code of a section/material name — assigned on first use, in call order.</summary>
    public static int Of(string name)
    {
        // Lookup and insertion must be atomic, or two threads could assign the same Count. Codes
        // depend on call order, so compare them only within one process.
        lock (Gate)
        {
            if (!Map.TryGetValue(name, out var c))
            {
                c = Map.Count;
                Map[name] = c;
            }
            return c;
        }
    }
}
