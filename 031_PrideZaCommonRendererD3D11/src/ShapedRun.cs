namespace PrideZa.Common.Renderer.D3D11;

// One glyph run of a finalized layout, in emit order.
internal sealed record ShapedRun(ShapedFace Face, float EmSize, ShapedGlyph[] Glyphs);
