using System.Numerics;

namespace PrideZa.Common.Renderer.Core;

/// <summary>Metadata stored with every tree item.</summary>
/// <param name="Bounds">World bounds of the item.</param>
/// <param name="Categories">Categories of the objects inside the bounds.</param>
/// <param name="DropBelowPixels">
/// Smallest size (approximately the larger bounds dimension, in viewport pixels) at which any object inside the bounds is
/// drawn, <see cref="float.PositiveInfinity" /> when the bounds contain an object with no size limit.
/// </param>
/// <param name="FadeBelowPixels">
/// Where the fade of that category set ends, the same estimate as <paramref name="DropBelowPixels" /> (units above it are
/// fully visible).
/// </param>
internal readonly record struct BvhEntry(Bounds3 Bounds, ulong Categories, float DropBelowPixels, float FadeBelowPixels)
{
    /// <summary>
    /// Positive infinity and zero categories are the identities of the min and the bitwise or in
    /// Union.
    /// </summary>
    public static BvhEntry Empty { get; } = new(Bounds3.Empty, 0, float.PositiveInfinity, 0);

    /// <summary>The union of two entries, dropping their individual fades.</summary>
    public BvhEntry Union(BvhEntry other)
    {
        // A merged entry is drawn at the smallest size any member is. Its fade is zeroed because
        // no single category set applies.
        return new BvhEntry(
            this.Bounds.Union(other.Bounds),
            this.Categories | other.Categories,
            MathF.Min(this.DropBelowPixels, other.DropBelowPixels),
            0f);
    }
}
