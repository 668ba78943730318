// Stand-in for the system fonts behind Vortice.DirectWrite (not served): every family, weight and style is one
// built-in "box font". A character's glyph index is its UTF-16 code; each glyph with ink is a box standing on the
// baseline, as tall as the capital height (the x-height for lower-case letters) and a little narrower than its
// advance. Enough for shaping, measuring, outlines and coverage masks to work on real input.
using System.Numerics;

namespace Vortice.DirectWrite;

internal sealed class BoxFont
{
    public const ushort UnitsPerEm = 2048;
    private const float Side = 0.06f;
    private static long _lastId;

    public BoxFont(string family, FontWeight weight, FontStyle style)
    {
        Family = family;
        Weight = weight;
        Style = style;
        Id = (nint)Interlocked.Increment(ref _lastId);
    }

    public string Family { get; }
    public FontWeight Weight { get; }
    public FontStyle Style { get; }

    /// <summary>Stands where DirectWrite's native face pointer does: one value per font, shared by every face of it.</summary>
    public nint Id { get; }

    public FontMetrics Metrics => new()
    {
        DesignUnitsPerEm = UnitsPerEm, Ascent = 2210, Descent = 514, LineGap = 0, CapHeight = 1434, XHeight = 1024
    };

    public float LineHeightEms => (Metrics.Ascent + Metrics.Descent + Metrics.LineGap) / (float)UnitsPerEm;
    public float AscentEms => Metrics.Ascent / (float)UnitsPerEm;

    public static bool IsLineBreak(char c) => c is '\n' or '\r' or '\u2028' or '\u2029';

    /// <summary>The advance in ems: spaces are narrow, and heavier weights are wider.</summary>
    public float Advance(ushort glyph)
    {
        char c = (char)glyph;
        if (IsLineBreak(c) || (char.IsControl(c) && c != '\t'))
        {
            return 0;
        }

        return char.IsWhiteSpace(c) ? 0.27f : Weight >= FontWeight.SemiBold ? 0.6f : 0.55f;
    }

    /// <summary>The glyph's ink box in ems, y down from the baseline; false for a glyph with no ink.</summary>
    public bool Ink(ushort glyph, out Vector2 min, out Vector2 max)
    {
        char c = (char)glyph;
        if (char.IsWhiteSpace(c) || char.IsControl(c))
        {
            min = max = default;
            return false;
        }

        float height = (char.IsLower(c) ? Metrics.XHeight : Metrics.CapHeight) / (float)UnitsPerEm;
        min = new Vector2(Side, -height);
        max = new Vector2(Advance(glyph) - Side, 0);
        return true;
    }

    /// <summary>
    /// The ink boxes of a run of glyphs at <paramref name="emSize"/>, pen starting at <paramref name="origin"/>, as
    /// DirectWrite places them: a right-to-left run advances leftwards from the origin.
    /// </summary>
    public IEnumerable<(Vector2 Min, Vector2 Max)> Boxes(float emSize, ushort[] glyphs, float[]? advances,
        GlyphOffset[]? offsets, bool rightToLeft, Vector2 origin)
    {
        float pen = origin.X;
        for (int i = 0; i < glyphs.Length; i++)
        {
            float advance = advances?[i] ?? Advance(glyphs[i]) * emSize;
            GlyphOffset offset = offsets?[i] ?? default;
            float x;
            if (rightToLeft)
            {
                pen -= advance;
                x = pen - offset.AdvanceOffset;
            }
            else
            {
                x = pen + offset.AdvanceOffset;
                pen += advance;
            }

            if (Ink(glyphs[i], out Vector2 min, out Vector2 max))
            {
                Vector2 at = new(x, origin.Y - offset.AscenderOffset);
                yield return (at + min * emSize, at + max * emSize);
            }
        }
    }
}
