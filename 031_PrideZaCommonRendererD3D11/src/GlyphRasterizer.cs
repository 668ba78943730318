using Vortice;
using Vortice.DCommon;
using Vortice.DirectWrite;

namespace PrideZa.Common.Renderer.D3D11;

/// <summary>
/// Turns one glyph into an 8-bit coverage mask.
/// </summary>
internal static class GlyphRasterizer
{
    /// <summary>
    /// Rasterizes the glyph in <paramref name="key"/>. The mask keeps its sub-pixel phase:
    /// DirectWrite returns it as a tight bitmap and a placement offset, and that offset
    /// is where the phase lives.
    /// </summary>
    public static GlyphBitmap Rasterize(IDWriteFactory2 factory, in GlyphKey key)
    {
        var run = new GlyphRun
        {
            FontFace = key.Face.Face, FontEmSize = key.EmSize,
            Indices = [key.Glyph], Advances = new float[1], Offsets = new GlyphOffset[1],
        };

        // The sub-pixel phase is counted in quarter pixels. For example, Subpixel 3 gives a
        // 0.75-pixel origin offset, and 0 gives none.
        var offset = key.Subpixel / 4f;
        // Symmetric natural rendering with greyscale antialiasing: one coverage byte per pixel.
        var analysis = factory.CreateGlyphRunAnalysis(
            run, transform: null, RenderingMode.NaturalSymmetric, MeasuringMode.Natural,
            GridFitMode.Default, TextAntialiasMode.Grayscale,
            offset, baselineOriginY: 0f);

        try
        {
            // The bounds and the texture read below must use the same texture type, so that the
            // buffer matches one byte per pixel.
            var bounds = analysis.GetAlphaTextureBounds(TextureType.Aliased1x1);
            int width = bounds.Right - bounds.Left;
            int height = bounds.Bottom - bounds.Top;

            // A space, a tab, or a glyph with no ink: nothing to draw, nothing to upload.
            if (width <= 0 || height <= 0)
            {
                // Zero placement and an empty array mark a glyph with no ink.
                return new GlyphBitmap(0, 0, 0, 0, Array.Empty<byte>());
            }

            // The buffer holds one byte per pixel. A 7 × 12 ink box takes 84 bytes.
            var pixels = new byte[width * height];
            analysis.CreateAlphaTexture(TextureType.Aliased1x1, bounds, pixels, (uint)pixels.Length);
            // Left and Top keep the bounds' offset from the origin. That offset carries the
            // sub-pixel phase.
            return new GlyphBitmap(bounds.Left, bounds.Top, width, height, pixels);
        }
        finally
        {
            // The analysis is released on every path, including the early return for a glyph with
            // no ink.
            analysis?.Dispose();
        }
    }
}
