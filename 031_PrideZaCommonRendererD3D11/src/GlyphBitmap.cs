namespace PrideZa.Common.Renderer.D3D11;

/// <summary>
/// A rasterized glyph: alpha coverage, one byte per pixel, row-major.
/// </summary>
/// <param name="Left">Left edge of the ink box, relative to the glyph origin.</param>
/// <param name="Top">Top edge of the ink box, relative to the baseline.</param>
/// <param name="Width">Ink box width in pixels.</param>
/// <param name="Height">Ink box height in pixels.</param>
/// <param name="Pixels">Coverage, one byte per pixel; empty when the glyph has no ink.</param>
internal sealed record GlyphBitmap(int Left, int Top, int Width, int Height, byte[] Pixels);
