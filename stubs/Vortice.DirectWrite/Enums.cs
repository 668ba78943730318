// Stand-in for Vortice.DirectWrite (DirectWrite bindings, not served): the DirectWrite enumerations and small
// structures 031 names, with DirectWrite's own values.
namespace Vortice.DirectWrite;

public enum FontWeight
{
    Thin = 100,
    ExtraLight = 200,
    Light = 300,
    SemiLight = 350,
    Normal = 400,
    Medium = 500,
    SemiBold = 600,
    Bold = 700,
    ExtraBold = 800,
    Black = 900,
}

public enum FontStyle
{
    Normal = 0,
    Oblique = 1,
    Italic = 2,
}

public enum FontStretch
{
    Undefined = 0,
    Normal = 5,
}

public enum WordWrapping
{
    Wrap = 0,
    NoWrap = 1,
}

public enum TextAlignment
{
    Leading = 0,
    Trailing = 1,
    Center = 2,
    Justified = 3,
}

public enum ParagraphAlignment
{
    Near = 0,
    Far = 1,
    Center = 2,
}

public enum RenderingMode
{
    Default = 0,
    Aliased = 1,
    GdiClassic = 2,
    GdiNatural = 3,
    Natural = 4,
    NaturalSymmetric = 5,
    Outline = 6,
}

public enum GridFitMode
{
    Default = 0,
    Disabled = 1,
    Enabled = 2,
}

public enum TextAntialiasMode
{
    ClearType = 0,
    Grayscale = 1,
}

public enum TextureType
{
    Aliased1x1 = 0,
    ClearType3x1 = 1,
}

/// <summary>A range of UTF-16 characters of a layout's text.</summary>
public readonly record struct TextRange(uint StartPosition, uint Length);

/// <summary>How far a glyph sits from where its advance puts it.</summary>
public struct GlyphOffset
{
    public float AdvanceOffset;
    public float AscenderOffset;
}

/// <summary>A font's metrics in design units.</summary>
public struct FontMetrics
{
    public ushort DesignUnitsPerEm;
    public ushort Ascent;
    public ushort Descent;
    public short LineGap;
    public ushort CapHeight;
    public ushort XHeight;
}

/// <summary>The size of a laid-out text, in device-independent pixels.</summary>
public struct TextMetrics
{
    public float Left;
    public float Top;
    public float Width;
    public float WidthIncludingTrailingWhitespace;
    public float Height;
    public float LayoutWidth;
    public float LayoutHeight;
    public uint LineCount;
}
