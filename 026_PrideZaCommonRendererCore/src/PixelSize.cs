using System.Numerics;
using PrideZa.Geometry;

namespace PrideZa.Common.Renderer.Core;

/// <summary> A size in pixels. </summary>
public readonly record struct PixelSize(int Width, int Height)
{
    /// <summary> Whether either dimension is zero or less. </summary>
    public bool IsEmpty => Width <= 0 || Height <= 0;

    /// <summary> <see cref="Width"/> divided by <see cref="Height"/>. </summary>
    public float AspectRatio => Width / (float)Height;

    /// <summary> The pixel a clip space position falls onto — with its origin in the top left corner. </summary>
    public Vector2 PixelOf(Vector4 clip)
        => new((clip.X / clip.W + 1) / 2 * Width, (1 - clip.Y / clip.W) / 2 * Height);
}
