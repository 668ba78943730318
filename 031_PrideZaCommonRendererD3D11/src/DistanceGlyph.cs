using System.Numerics;

namespace PrideZa.Common.Renderer.D3D11;

/// <summary>
/// Where one glyph's distance field sits, and the rectangle that the glyph rounds out to.
/// </summary>
internal readonly record struct DistanceGlyph(int Page, int X, int Y, int Width, int Height, Vector2 Origin)
{
    /// <summary>Whitespace and anything else without ink.</summary>
    public static readonly DistanceGlyph None = new(-1, 0, 0, 0, 0, Vector2.Zero);
}
