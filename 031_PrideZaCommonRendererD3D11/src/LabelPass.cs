/*
 * Builds a fresh array of 80-byte quads on each call to Draw, for every placed scene label plus
 * the optional watermark and notice, then uploads them into a vertex buffer and issues a single
 * label draw. For each label, AddLabel can emit a leader-line quad and a box quad, then one quad
 * per glyph whose image comes from the shared glyph atlas. All quads of one label share the same
 * anchor row. The quad array and the GPU buffer only grow and are reused between calls, while Draw
 * refills the array from index zero each time. ReleaseGpuResources empties the atlas and drops the
 * buffer, which Upload recreates on the next non-empty draw.
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using Vortice.Direct3D11;
using Vortice.DirectWrite;
using Vortice.Mathematics;

using PrideZa.Common.Renderer.Core;

namespace PrideZa.Common.Renderer.D3D11;

/// <summary>Screen-space text overlay: leader lines, label boxes and glyphs from a glyph atlas, drawn in one pass.
///
/// Every quad carries a flag in its anchor row telling the shader whether the label hides when the scene
/// depth covers its anchor.
/// </summary>
internal sealed class LabelPass : IDisposable
{
    public readonly record struct ScreenText(ShapedText Text, LabelStyle Style, PlacedLabel Place);

    // One layout row (80 bytes = 5 float4): rect (pixels), premultiplied colour, premultiplied border,
    // shape, anchor.
    public const uint QuadStride = 80;
    /// <summary>
    /// Values stored in Shape.W that tell the shader whether a quad is a box, a glyph or a leader
    /// line.
    /// </summary>
    private const float Box = 0f, Glyph = 1f, Leader = 2f;

    /// <summary>
    /// CPU-side quad list that is refilled on every Draw. It doubles when full and never shrinks,
    /// so one large frame keeps its size.
    /// </summary>
    private Quad[] _quads = new Quad[256];
    private readonly record struct Quad(
        Vector4 Rect, Vector4 Color, Vector4 Border, Vector4 Shape, Vector4 Anchor);
    private readonly GlyphAtlas _atlas = new(1024, 8);
    private ID3D11Buffer? _buffer;
    /// <summary>
    /// Number of quads the GPU buffer can hold. Zero means there is no buffer yet, so the next
    /// Upload creates one.
    /// </summary>
    private int _bufferCapacity;

    /// <summary>Resident atlas plus the quad buffer.</summary>
    public long ByteSize => _atlas.ByteSize + QuadStride * _bufferCapacity;

    public void BeginRound() => _atlas.ClearIfOverLimit();

    /// <summary>Lays out the shaped labels and the two text overlays, then draws them in one pass.
    /// Returns 0 when there is nothing to draw, otherwise 1.</summary>
    public int Draw(
        GpuDevice gpu,
        IDWriteFactory2 factory,
        TextGamma gamma,
        SceneLabels labels,
        List<PlacedLabel> placed,
        ScreenText? watermark,
        ScreenText? notice,
        PixelSize size,
        float dpiScale,
        ID3D11ShaderResourceView depth,
        bool multisampled,
        Matrix4x4 inverseProjection)
    {
        int count = 0;

        for (int i = 0; i < placed.Count; i++)
        {
            Label label = labels[placed[i].Slot].Value;
            AddLabel(ref count, gpu, factory, label.Text, label.Style, label.HideWhenCovered,
                placed[i], dpiScale);
        }

        if (watermark is { } watermarkText)
        {
            // The watermark and notice are always drawn, even behind scene geometry; scene labels
            // use their own hide flag.
            AddLabel(ref count, gpu, factory, watermarkText.Text, watermarkText.Style, hideWhenCovered: false,
                watermarkText.Place, dpiScale);
        }

        if (notice is { } noticeText)
        {
            AddLabel(ref count, gpu, factory, noticeText.Text, noticeText.Style, hideWhenCovered: false,
                noticeText.Place, dpiScale);
        }

        // Returning here means no buffer is created or updated with zero bytes.
        if (count == 0)
        {
            return 0;
        }

        Upload(gpu, count);
        gpu.Pipelines.DrawLabels(gpu.Context, _buffer!, count, _atlas.View, depth, multisampled,
            inverseProjection, size, gamma);
        return 1;
    }

    public void Dispose() => ReleaseGpuResources();

    public void ReleaseGpuResources()
    {
        _atlas.Clear();
        _buffer?.Dispose();
        _buffer = null;
        _bufferCapacity = 0;
    }

    /// <summary>
    /// Scales RGB by alpha, so (1, 0.5, 0, 0.5) becomes (0.5, 0.25, 0, 0.5).
    /// </summary>
    private static Vector4 Premultiplied(Vector4 color) => new(color.X * color.W, color.Y * color.W, color.Z * color.W, color.W);

    private void AddLabel(
        ref int count,
        GpuDevice gpu,
        IDWriteFactory2 factory,
        ShapedText text,
        LabelStyle style,
        bool hideWhenCovered,
        in PlacedLabel place,
        float dpiScale)
    {
        // Holds the screen anchor, its depth and a 1/0 hide-when-covered flag; every quad of this
        // label repeats it.
        Vector4 anchor = new(place.Anchor, place.AnchorDepth, hideWhenCovered ? 1f : 0f);

        if (place.LeaderEnd is { } leaderEnd)
        {
            // A leader quad stores the two line endpoints instead of a rectangle, with the scaled
            // line width in Shape.X.
            Add(ref count, new Quad(new Vector4(place.Anchor, leaderEnd.X, leaderEnd.Y),
                Premultiplied(style.LeaderColor), Vector4.Zero, new Vector4(style.LeaderWidth * dpiScale, 0, 0, Leader), anchor));
        }

        // A box is added only if the background is visible or the border has both width and alpha.
        if (style.Background.W > 0f || (style.BorderWidth > 0f && style.BorderColor.W > 0f))
        {
            Vector2 boxMax = place.BoxMin + place.BoxSize;
            Add(ref count, new Quad(new Vector4(place.BoxMin, boxMax.X, boxMax.Y),
                Premultiplied(style.Background), Premultiplied(style.BorderColor),
                new Vector4(style.BorderWidth * dpiScale, style.CornerRadius * dpiScale, 0, Box), anchor));
        }

        // The cast requires the text to have been shaped by the D3D11 backend.
        IReadOnlyList<ShapedRun> runs = ((D3D11ShapedText)text).Runs;
        for (int i = 0; i < runs.Count; i++)
        {
            ShapedRun run = runs[i];
            float emSize = run.EmSize * dpiScale;

            foreach (ShapedGlyph glyph in run.Glyphs)
            {
                Vector2 origin = place.TextOrigin + glyph.Origin * dpiScale;
                // X is snapped to quarter pixels: 10.6 gives subPixelX 42 and pixelX 10, and the
                // phase 42 - 40 = 2 goes into the atlas key, so each phase gets its own image. Y
                // is rounded to whole pixels.
                int subPixelX = (int)MathF.Round(origin.X * 4f);
                int pixelX = (int)MathF.Floor(subPixelX / 4f);
                int baselineY = (int)MathF.Round(origin.Y);

                AtlasGlyph glyphImage = _atlas.Get(gpu.Device, gpu.Context, factory,
                    new GlyphKey(run.Face, glyph.Index, emSize, subPixelX - pixelX * 4));
                // A glyph whose atlas entry has a negative page produces no quad.
                if (glyphImage.Page >= 0)
                {
                    float x0 = pixelX + glyphImage.Left;
                    float y0 = baselineY + glyphImage.Top;
                    // Shape carries the atlas position and page, and a per-glyph colour overrides
                    // the style's text colour.
                    Add(ref count, new Quad(new Vector4(x0, y0, x0 + glyphImage.Width, y0 + glyphImage.Height),
                        Premultiplied(glyph.Color ?? style.TextColor), Vector4.Zero,
                        new Vector4(glyphImage.X, glyphImage.Y, glyphImage.Page, Glyph), anchor));
                }
            }
        }
    }

    private void Add(ref int count, in Quad quad)
    {
        if (count == _quads.Length)
        {
            Array.Resize(ref _quads, _quads.Length * 2);
        }

        _quads[count++] = quad;
    }

    private void Upload(GpuDevice gpu, int count)
    {
        // The buffer is recreated only when it is too small, sized by BufferCapacity.For, so later
        // frames with fewer quads reuse it.
        if (count > _bufferCapacity)
        {
            _buffer?.Dispose();
            _bufferCapacity = BufferCapacity.For(count);
            _buffer = gpu.Device.CreateBuffer(new BufferDescription(
                QuadStride * (uint)_bufferCapacity, BindFlags.VertexBuffer));
        }

        // Copies only the first count quads: 10 quads give a byte width of 800.
        gpu.Context.UpdateSubresource((ReadOnlySpan<Quad>)_quads.AsSpan(0, count), _buffer!, 0, 0, 0,
            new Vortice.Mathematics.Box(0, 0, 0, (int)(QuadStride * count), 1, 1));
    }
}
