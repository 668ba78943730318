/*
 * Sorts uint keys in four stable passes, one per byte, starting with the lowest byte, and moves
 * each key's item along with it. One scan up front builds all four byte histograms. Each pass
 * copies between the input spans and the scratch spans, so the scratch spans must hold at least as
 * many elements as there are keys.
 */
using System.Collections.Immutable;
using System.IO.Hashing;
using System.Text.Json;
using System.Buffers;

namespace PrideZa.Common.Renderer.Core;

/// <summary> A least significant digit radix sort of key-item pairs. </summary>
internal static class RadixSort
{
    /// <summary> Sorts <paramref name="keys"/> ascending, permuting <paramref name="items"/> along. </summary>
    public static void Sort(Span<uint> keys,
                            Span<int> items,
                            Span<uint> scratchKeys,
                            Span<int> scratchItems)
    {
        Span<int> counts = stackalloc int[1024];
        counts.Clear();

        foreach (var key in keys)
        {
            counts[(int)key & 0xFF]++;
            counts[256 + ((int)key >>> 8 & 0xFF)]++;
            counts[512 + ((int)key >>> 16 & 0xFF)]++;
            // The unsigned shift by 24 leaves only the top byte, so no mask is needed.
            counts[768 + ((int)key >>> 24)]++;
        }

        var fromKeys = keys;
        var fromItems = items;
        var toKeys = scratchKeys[..keys.Length];
        var toItems = scratchItems[..items.Length];

        for (int pass = 0; pass < 4; pass++)
        {
            int shift = pass * 8;
            var count = counts.Slice(pass * 256, 256);

            // A pass is skipped when the first key's bucket holds every key, because then all keys
            // share that byte and the order would not change.
            if (keys.Length == 0 || count[(int)fromKeys[0] >>> shift & 0xFF] == keys.Length) continue;

            int offset = 0;

            // Turns the counts into start offsets. For example, counts 2, 0, 3 become offsets 0,
            // 2, 2.
            for (int i = 0; i < 256; i++)
            {
                int newOffset = offset + count[i];
                count[i] = offset;
                offset = newOffset;
            }

            for (int i = 0; i < fromKeys.Length; i++)
            {
                // Keys are placed in input order, which keeps the sort stable and so preserves the
                // order set by earlier passes.
                int at = count[(int)fromKeys[i] >>> shift & 0xFF]++;
                toKeys[at] = fromKeys[i];
                toItems[at] = fromItems[i];
            }

            var tempKeys = toKeys;
            toKeys = fromKeys;
            fromKeys = tempKeys;
            var tempItems = toItems;
            toItems = fromItems;
            fromItems = tempItems;
        }

        // If an odd number of passes ran, the sorted data sits in the scratch spans and has to be
        // copied back.
        if (fromKeys != keys)
        {
            fromKeys.CopyTo(keys);
            fromItems.CopyTo(items);
        }
    }
}
