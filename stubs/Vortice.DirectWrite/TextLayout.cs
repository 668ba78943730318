// Stand-in for Vortice.DirectWrite (DirectWrite bindings, not served): the text layout, the text renderer callback
// base and the glyph runs it hands out, with only the members 031 calls. Text is laid out with the box font
// (BoxFont.cs): one line per line separator, one run per stretch of characters with the same format, left to right.
using System.Runtime.InteropServices;
using SharpGen.Runtime;
using Vortice.DCommon;

namespace Vortice.DirectWrite;

public sealed class GlyphRun
{
    public IDWriteFontFace? FontFace { get; set; }
    public float FontEmSize { get; set; }
    public ushort[]? Indices { get; set; }
    public float[]? Advances { get; set; }
    public GlyphOffset[]? Offsets { get; set; }
    public bool IsSideways { get; set; }
    public uint BidiLevel { get; set; }
}

public sealed class GlyphRunDescription
{
    public string LocaleName { get; init; } = "";
    /// <summary>The characters of the run.</summary>
    public string Text { get; init; } = "";
    /// <summary>Points at one 16-bit entry per character: the first glyph of that character's cluster.</summary>
    public nint ClusterMap { get; init; }
    /// <summary>Where the run's characters start in the layout's text.</summary>
    public uint TextPosition { get; init; }
}

/// <summary>The callbacks a layout draws through.</summary>
public abstract class TextRendererBase : IDisposable
{
    /// <summary>Whether glyph origins stay fractional; DirectWrite snaps them to whole pixels unless told not to.</summary>
    public virtual RawBool IsPixelSnappingDisabled(nint clientDrawingContext) => false;

    public abstract void DrawGlyphRun(nint clientDrawingContext, float baselineOriginX, float baselineOriginY,
        MeasuringMode measuringMode, GlyphRun glyphRun, GlyphRunDescription glyphRunDescription, IUnknown clientDrawingEffect);

    public virtual void Dispose()
    {
        GC.SuppressFinalize(this);
    }
}

public sealed class IDWriteTextLayout : IDisposable
{
    private readonly IDWriteFactory _factory;
    private readonly string _text;
    private readonly IDWriteTextFormat _format;
    private readonly float _maxWidth;
    private readonly float _maxHeight;
    private readonly string[] _families;
    private readonly float[] _sizes;
    private readonly FontWeight[] _weights;
    private readonly FontStyle[] _styles;

    internal IDWriteTextLayout(IDWriteFactory factory, string text, IDWriteTextFormat format, float maxWidth, float maxHeight)
    {
        _factory = factory;
        _text = text;
        _format = format;
        _maxWidth = maxWidth;
        _maxHeight = maxHeight;
        _families = Enumerable.Repeat(format.FontFamilyName, text.Length).ToArray();
        _sizes = Enumerable.Repeat(format.FontSize, text.Length).ToArray();
        _weights = Enumerable.Repeat(format.FontWeight, text.Length).ToArray();
        _styles = Enumerable.Repeat(format.FontStyle, text.Length).ToArray();
    }

    public TextMetrics Metrics
    {
        get
        {
            List<Line> lines = Lines();
            float width = lines.Max(line => line.InkWidth);
            float withSpaces = lines.Max(line => line.Width);
            float height = lines.Sum(line => line.Height);
            return new TextMetrics
            {
                Left = lines.Min(line => LineLeft(line)),
                Top = ParagraphTop(height),
                Width = width,
                WidthIncludingTrailingWhitespace = withSpaces,
                Height = height,
                LayoutWidth = _maxWidth,
                LayoutHeight = _maxHeight,
                LineCount = (uint)lines.Count
            };
        }
    }

    public void SetFontFamilyName(string fontFamilyName, TextRange textRange)
    {
        ArgumentException.ThrowIfNullOrEmpty(fontFamilyName);
        Fill(_families, fontFamilyName, textRange);
    }

    public void SetFontSize(float fontSize, TextRange textRange)
    {
        if (!float.IsFinite(fontSize) || fontSize <= 0)
        {
            throw new ArgumentOutOfRangeException(nameof(fontSize), fontSize, "E_INVALIDARG");
        }

        Fill(_sizes, fontSize, textRange);
    }

    public void SetFontWeight(FontWeight fontWeight, TextRange textRange) => Fill(_weights, fontWeight, textRange);

    public void SetFontStyle(FontStyle fontStyle, TextRange textRange) => Fill(_styles, fontStyle, textRange);

    /// <summary>Hands every glyph run to <paramref name="renderer"/>, with the layout's top left at the origin given.</summary>
    public void Draw(nint clientDrawingContext, TextRendererBase renderer, float originX, float originY)
    {
        ArgumentNullException.ThrowIfNull(renderer);
        bool snap = !renderer.IsPixelSnappingDisabled(clientDrawingContext);
        List<Line> lines = Lines();
        float top = originY + ParagraphTop(lines.Sum(line => line.Height));
        foreach (Line line in lines)
        {
            float x = originX + LineLeft(line);
            float baseline = top + line.Baseline;
            foreach (Run run in line.Runs)
            {
                BoxFont font = _factory.FontOf(_families[run.Start], _weights[run.Start], _styles[run.Start]);
                float emSize = _sizes[run.Start];
                ushort[] glyphs = _text.AsSpan(run.Start, run.Length).ToArray().Select(c => (ushort)c).ToArray();
                float[] advances = glyphs.Select(glyph => font.Advance(glyph) * emSize).ToArray();
                // One glyph per character, so character i starts cluster i.
                short[] clusters = Enumerable.Range(0, run.Length).Select(i => (short)i).ToArray();
                nint map = Marshal.AllocHGlobal(sizeof(short) * Math.Max(1, clusters.Length));
                try
                {
                    Marshal.Copy(clusters, 0, map, clusters.Length);
                    GlyphRun glyphRun = new()
                    {
                        FontFace = new IDWriteFontFace(font), FontEmSize = emSize, Indices = glyphs, Advances = advances,
                        Offsets = null, BidiLevel = 0
                    };
                    GlyphRunDescription description = new()
                    {
                        LocaleName = _format.LocaleName, Text = _text.Substring(run.Start, run.Length), ClusterMap = map,
                        TextPosition = (uint)run.Start
                    };
                    renderer.DrawGlyphRun(clientDrawingContext, snap ? MathF.Round(x) : x, snap ? MathF.Round(baseline) : baseline,
                        MeasuringMode.Natural, glyphRun, description, null!);
                }
                finally
                {
                    Marshal.FreeHGlobal(map);
                }

                x += advances.Sum();
            }

            top += line.Height;
        }
    }

    public void Dispose()
    {
        GC.SuppressFinalize(this);
    }

    private float LineLeft(Line line) => _format.TextAlignment switch
    {
        TextAlignment.Trailing => _maxWidth - line.Width,
        TextAlignment.Center => (_maxWidth - line.Width) / 2,
        _ => 0
    };

    private float ParagraphTop(float height) => _format.ParagraphAlignment switch
    {
        ParagraphAlignment.Far => _maxHeight - height,
        ParagraphAlignment.Center => (_maxHeight - height) / 2,
        _ => 0
    };

    private void Fill<T>(T[] values, T value, TextRange range)
    {
        int start = (int)Math.Min(range.StartPosition, (uint)values.Length);
        int end = (int)Math.Min((long)range.StartPosition + range.Length, values.Length);
        values.AsSpan(start, end - start).Fill(value);
    }

    /// <summary>
    /// Breaks the text at line separators (the callers ask for no wrapping) and each line into runs of one format.
    /// A line is as tall as its largest font, and an empty one as tall as the format's.
    /// </summary>
    private List<Line> Lines()
    {
        List<Line> lines = [];
        int start = 0;
        while (true)
        {
            int end = start;
            while (end < _text.Length && !BoxFont.IsLineBreak(_text[end]))
            {
                end++;
            }

            lines.Add(LineOf(start, end));
            if (end == _text.Length)
            {
                return lines;
            }

            // A carriage return followed by a line feed is one break.
            start = end + (_text[end] == '\r' && end + 1 < _text.Length && _text[end + 1] == '\n' ? 2 : 1);
        }
    }

    private Line LineOf(int start, int end)
    {
        List<Run> runs = [];
        float width = 0, inkWidth = 0, ascent = 0, height = 0;
        for (int at = start; at < end;)
        {
            int next = at + 1;
            while (next < end && _families[next] == _families[at] && _sizes[next] == _sizes[at] && _weights[next] == _weights[at]
                   && _styles[next] == _styles[at])
            {
                next++;
            }

            BoxFont font = _factory.FontOf(_families[at], _weights[at], _styles[at]);
            for (int i = at; i < next; i++)
            {
                width += font.Advance(_text[i]) * _sizes[at];
                if (!char.IsWhiteSpace(_text[i]))
                {
                    inkWidth = width;
                }
            }

            ascent = MathF.Max(ascent, font.AscentEms * _sizes[at]);
            height = MathF.Max(height, font.LineHeightEms * _sizes[at]);
            runs.Add(new Run(at, next - at));
            at = next;
        }

        if (runs.Count == 0)
        {
            BoxFont font = _factory.FontOf(_format.FontFamilyName, _format.FontWeight, _format.FontStyle);
            ascent = font.AscentEms * _format.FontSize;
            height = font.LineHeightEms * _format.FontSize;
        }

        return new Line(runs, width, inkWidth, ascent, height);
    }

    private readonly record struct Run(int Start, int Length);

    private sealed record Line(List<Run> Runs, float Width, float InkWidth, float Baseline, float Height);
}
