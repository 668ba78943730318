using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Runtime.InteropServices;
using System.Threading;
using PrideZa.Common.Renderer.Core;
using SharpGen.Runtime;
using Vortice.DCommon;
using Vortice.DirectWrite;
using Vortice.DXGI;

namespace PrideZa.Common.Renderer.D3D11;

// One DirectWrite shaping pass per text, glyph RUNS in source order.
//
// Every format but the first is applied to its own range with SetFontFamilyName/Size/Weight/Style
// before a single Draw.
internal sealed class TextShaper : IDisposable
{
    private static readonly string Locale = "en-us";

    // A factory owned by this shaper, so each shaper frees the font faces it collected.
    private readonly IDWriteFactory2 _factory = DWrite.DWriteCreateFactory<IDWriteFactory2>();
    private readonly Lock _gate = new();
    /// <summary>
    /// Keyed by the native font-face pointer, so every run drawn with the same face shares one
    /// ShapedFace. The gate guards this map against concurrent FaceOf and Dispose calls.
    /// </summary>
    private readonly Dictionary<nint, ShapedFace> _faces = [];

    public IDWriteFactory2 Factory => this._factory;

    /// <summary>
    /// Throws if the list is empty or if any span has a null text or format. The first span's
    /// format becomes the default for the whole string.
    /// </summary>
    public D3D11ShapedText Shape(object owner, IReadOnlyList<TextSpan> spans)
    {
        ArgumentNullException.ThrowIfNull(spans);
        if (spans.Count == 0)
        {
            throw new ArgumentException("A text needs at least one span.", nameof(spans));
        }

        // Where each span lands in the shaped string, by UTF-16 character. DirectWrite's TextRange is
        // in those units, and bidi/script itemisation may merge glyphs across a boundary, hence the
        // cluster map rather than counting glyphs per span.
        var starts = new int[spans.Count];
        var length = 0;
        for (var index = 0; index < spans.Count; index++)
        {
            ArgumentNullException.ThrowIfNull(spans[index].Text, nameof(spans));
            ArgumentNullException.ThrowIfNull(spans[index].Format, nameof(spans));
            // Each span's start is the total length of the spans before it. For example, spans
            // "ab", "", "cde" start at 0, 2 and 2, for a length of 5.
            starts[index] = length;
            length += spans[index].Text.Length;
        }

        var text = string.Concat(spans.Select(static span => span.Text));
        var baseFormat = spans[0].Format;
        using var format = this._factory.CreateTextFormat(
            baseFormat.FontFamily,
            null,
            Weight(baseFormat),
            Style(baseFormat),
            FontStretch.Normal,
            baseFormat.Size,
            Locale
        );

        // Wrapping is switched off here and by the unbounded layout below.
        format.WordWrapping = WordWrapping.NoWrap;

        using var layout = this._factory.CreateTextLayout(text, format, float.MaxValue, float.MaxValue);

        // Default appearance runs over the WHOLE string; only the spans that differ pay anything.
        for (var index = 1; index < spans.Count; index++)
        {
            var style = spans[index].Format;
            // Skipped spans keep the base format already applied to the whole string. Empty spans
            // would only produce zero-length ranges.
            if (style == baseFormat || spans[index].Text.Length == 0)
            {
                continue;
            }

            var range = new TextRange((uint)starts[index], (uint)spans[index].Text.Length);
            layout.SetFontFamilyName(style.FontFamily, range);
            layout.SetFontSize(style.Size, range);
            layout.SetFontWeight(Weight(style), range);
            layout.SetFontStyle(Style(style), range);
        }

        using var collector = new GlyphCollector(this, spans, starts);

        // Origin (0,0) IS the drawing origin, so the collected positions match a real draw.
        layout.Draw(nint.Zero, collector, 0, 0);

        var metrics = layout.Metrics;
        // Trailing spaces count toward the width, so a text ending in spaces measures wider than
        // its ink.
        return new D3D11ShapedText(new Vector2(metrics.WidthIncludingTrailingWhitespace, metrics.Height), owner, [.. collector.Runs], baseFormat);
    }

    public float CapitalHeight(TextFormat format)
    {
        // For example, an em size of 12 with a cap-height ratio of 0.7 gives 8.4.
        var face = this.Shape(this, [new TextSpan("H", format)]).Runs[0];
        return face.EmSize * face.Face.CapHeight; 
    }

    public void Dispose()
    {
        using (this._gate.EnterScope())
        {
            foreach (var face in this._faces.Values)
            {
                face.Face.Dispose();
            }

            this._faces.Clear();
        }

        this._factory.Dispose();
    }

    /// <summary>
    /// Takes ownership of the face passed in. When that face is already cached, this reference is
    /// released and the cached entry is returned.
    /// </summary>
    private ShapedFace FaceOf(IDWriteFontFace face)
    {
        using (this._gate.EnterScope())
        {
            if (this._faces.TryGetValue(face.NativePointer, out var known))
            {
                face.Dispose();
                return known;
            }

            var created = new ShapedFace(face);
            this._faces.Add(face.NativePointer, created);
            return created;
        }
    }

    private static FontWeight Weight(TextFormat format) => (FontWeight)format.Weight;

    private static Vortice.DirectWrite.FontStyle Style(TextFormat format) => format.Italic ? Vortice.DirectWrite.FontStyle.Italic : Vortice.DirectWrite.FontStyle.Normal;

    // Turns the layout's run callbacks into shaped runs with final positions and styles.
    private sealed class GlyphCollector(TextShaper shaper, IReadOnlyList<TextSpan> spans, int[] starts) : TextRendererBase
    {
        public List<ShapedRun> Runs { get; } = [];

        /// <summary>
        /// Positions stay fractional instead of being rounded to whole pixels.
        /// </summary>
        public override RawBool IsPixelSnappingDisabled(nint clientDrawingContext) => true;

        public override void DrawGlyphRun(nint clientDrawingContext, float baselineOriginX, float baselineOriginY, MeasuringMode measuringMode, GlyphRun glyphRun, GlyphRunDescription glyphRunDescription, IUnknown clientDrawingEffect)
        {
            var indices = glyphRun.Indices ?? [];
            if (indices.Length == 0)
            {
                // Nothing caches this face, so it is released here.
                glyphRun.FontFace?.Dispose();
                return;
            }

            var advances = glyphRun.Advances ?? [];
            var offsets = glyphRun.Offsets;
            var face = shaper.FaceOf(glyphRun.FontFace);
            // An odd bidi level marks a right-to-left run.
            var reversed = (glyphRun.BidiLevel & 1) == 1;
            var positions = TextPositions(glyphRunDescription, indices.Length);

            var glyphs = new ShapedGlyph[indices.Length];
            var pen = baselineOriginX;
            for (var index = 0; index < indices.Length; index++)
            {
                // A run without offsets places every glyph at its plain advance.
                var offset = offsets?[index] ?? default;

                // The callback's origin is the FIRST glyph's pen position; right-to-left runs advance
                // backwards from it.
                float x;
                if (reversed)
                {
                    // For example, with the origin at 100 and an advance of 10, the glyph lands at
                    // 90, and the offset's sign flips.
                    pen -= advances[index];
                    x = pen - offset.AdvanceOffset;
                }
                else
                {
                    x = pen + offset.AdvanceOffset; 
                    pen += advances[index];
                }

                glyphs[index] = new ShapedGlyph(
                    indices[index],
                    new Vector2(x, baselineOriginY - offset.AscenderOffset),
                    this.ColorAt(positions[index])
                );
            }

            this.Runs.Add(new ShapedRun(face, glyphRun.FontEmSize, glyphs));
        }

        // The string index of each shaped glyph, via the run's cluster map: cluster c covers characters
        // [c, next cluster). Ligatures and RTL/Thai reordering both fit — a run re-sorts wherever its
        // characters have to go, so its callback order can diverge from reading order and the style has
        // to ride the ORIGINAL string positions, not the raw glyph order handed back here.
        private static int[] TextPositions(GlyphRunDescription description, int glyphCount)
        {
            var positions = new int[glyphCount];
            var map = new short[description.Text.Length];
            Marshal.Copy(description.ClusterMap, map, 0, map.Length);

            var cluster = 0;
            for (var glyph = 0; glyph < glyphCount; glyph++)
            {
                while (cluster + 1 < map.Length && map[cluster + 1] <= glyph)
                {
                    cluster++;
                }

                var start = cluster;
                // Step back to the first character of the cluster. With the map {0,0,1}, glyph 0
                // maps to character 0 and glyph 1 to character 2.
                while (start > 0 && map[start - 1] == map[cluster])
                {
                    start--;
                }

                // The map is relative to the run, so the run's start in the whole string is added.
                positions[glyph] = (int)description.TextPosition + start;
            }

            return positions;
        }

        private Vector4? ColorAt(int textPosition)
        {
            // The span holding textPosition is the one whose start does NOT exceed it.
            var index = 0;
            // Starts never decrease, so the last match wins and empty spans are passed over. For
            // example, with starts {0,2,2}, position 2 picks span 2.
            for (var span = 1; span < starts.Length; span++)
            {
                if (starts[span] <= textPosition)
                {
                    index = span;
                }
            }

            return spans[index].Color;
        }
    }
}
