namespace PrideZa.Common.Renderer.Core;

using System;

/// <summary>The categories a camera draws: a bit apiece, so that which are drawn is a number rather than a list.</summary>
public readonly record struct CategoryMask(ulong Bits) {
    /// <summary>Every category at once.</summary>
    public static CategoryMask All => new(ulong.MaxValue);

    /// <summary>The mask holding just the category at <paramref name="index"/>.</summary>
    public static CategoryMask Of(int index) {
        ArgumentOutOfRangeException.ThrowIfNegative(index);
        // A ulong shift uses only six bits of the count, so 64 would wrap round to bit 0.
        ArgumentOutOfRangeException.ThrowIfGreaterThan(index, 63);

        return new(1UL << index);
    }

    /// <summary>The two masks together.</summary>
    public static CategoryMask operator |(CategoryMask left, CategoryMask right) => new(left.Bits | right.Bits);
}
