/*
 * Holds a set of property ordinals as bits in an array of 64-bit words, sized only up to the word
 * holding the largest ordinal. An empty mask keeps a null array, which is also the default value.
 * Masks are filled only while Of builds them; Union and Overlaps just read both masks, and Union
 * returns a new mask or one of its inputs.
 */
using System;
using System.Collections.Generic;

namespace PrideZa.DataModel.Internal;

/// <summary>
/// A bitmask over property ordinals.
/// </summary>
internal readonly struct PropertyMask
{
    private readonly ulong[]? _words;

    private PropertyMask(ulong[]? words)
    {
        _words = words;
    }

    public static PropertyMask Of(IEnumerable<int> ordinals)
    {
        ulong[]? words = null;
        foreach (int ordinal in ordinals)
        {
            Set(ref words, ordinal);
        }

        // No ordinals leaves words null, so the result equals default.
        return words is null ? default : new PropertyMask(words);
    }

    public static PropertyMask Of(EntityDescriptor descriptor, IEnumerable<string> propertyNames)
    {
        ulong[]? words = null;
        foreach (string propertyName in propertyNames)
        {
            // Names the descriptor does not know are skipped without error.
            if (descriptor.PropertyOrdinals.TryGetValue(propertyName, out int ordinal))
            {
                Set(ref words, ordinal);
            }
        }

        return words is null ? default : new PropertyMask(words);
    }

    private static void Set(ref ulong[]? words, int ordinal)
    {
        // Word is ordinal / 64 and bit is ordinal mod 64: ordinal 70 sets bit 6 of word 1, growing
        // the array to two words.
        int word = ordinal >> 6;
        if (words is null || words.Length <= word)
        {
            Array.Resize(ref words, word + 1);
        }

        words[word] |= 1UL << (ordinal & 63);
    }

    /// <summary>
    /// The union of two masks, without mutating either.
    /// </summary>
    public PropertyMask Union(PropertyMask other)
    {
        if (_words is null)
        {
            // Returning an input as-is shares its array, which stays unchanged because nothing
            // writes to a built mask.
            return other;
        }

        if (other._words is null)
        {
            return this;
        }

        // Sized to the longer mask; this mask is copied in first, then the other's words are ORed
        // over it.
        ulong[] words = new ulong[Math.Max(_words.Length, other._words.Length)];
        _words.CopyTo(words, 0);
        for (int i = 0; i < other._words.Length; i++)
        {
            words[i] |= other._words[i];
        }

        return new PropertyMask(words);
    }

    /// <summary>
    /// True if the two masks have any slot in common. Neither argument is mutated.
    /// </summary>
    public bool Overlaps(PropertyMask other)
    {
        if (_words is null || other._words is null)
        {
            return false;
        }

        // Words past the shorter mask have no partner bits, so they cannot overlap.
        int common = Math.Min(_words.Length, other._words.Length);
        for (int i = 0; i < common; i++)
        {
            if ((_words[i] & other._words[i]) != 0)
            {
                return true;
            }
        }

        return false;
    }
}
