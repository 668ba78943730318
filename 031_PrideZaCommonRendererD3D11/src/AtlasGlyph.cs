namespace PrideZa.Common.Renderer.D3D11;

/// <summary>
/// Where one glyph sits in the shared atlas.
/// </summary>
/// <param name="Page">Atlas layer, or -1 when the glyph has no ink.</param>
/// <param name="X">Left edge of the glyph's ink in the atlas, in pixels.</param>
/// <param name="Y">Top edge of its ink in atlas pixels.</param>
/// <param name="Width">Ink width in atlas pixels.</param>
/// <param name="Height">Ink height in atlas pixels.</param>
/// <param name="Left">Offset from the glyph origin to the left edge of its ink.</param>
/// <param name="Top">Offset from the baseline to the top edge of its ink.</param>
internal readonly record struct AtlasGlyph(
    int Page, int X, int Y, int Width, int Height,
    int Left, int Top)
{
    /// <summary>
    /// Whitespace: nothing to draw.
    /// </summary>
    public static readonly AtlasGlyph None = new(-1, 0, 0, 0, 0, 0, 0);
}
