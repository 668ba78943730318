namespace PrideZa.Common.Renderer.Core;

/// <summary>
/// Describes how a <see cref="TextSpan">span</see> of text is shaped.
/// </summary>
public sealed record TextFormat
{
    /// <summary>
    /// Describes how a span of text is shaped.
    /// </summary>
    /// <param name="fontFamily">The font's name.</param>
    /// <param name="size">The size of the em box, in device-independent pixels.</param>
    public TextFormat(string fontFamily, float size)
    {
        // Null, empty and whitespace-only font names are all rejected.
        ArgumentException.ThrowIfNullOrWhiteSpace(fontFamily);

        // IsFinite rejects NaN and both infinities. NaN would otherwise get through, because size
        // <= 0f is false for it.
        if (!float.IsFinite(size) || size <= 0f)
        {
            throw new ArgumentOutOfRangeException(nameof(size), size,
                "The size must be a finite number of device-independent pixels above zero.");
        }

        FontFamily = fontFamily;
        Size = size;
    }

    /// <conveydoc cref="FontFamily"/>
    public string FontFamily { get; }

    /// <conveydoc cref="Size"/>
    public float Size { get; }

    /// <conveydoc cref="Weight"/>
    public TextWeight Weight { get; init; } = TextWeight.Normal;

    /// <conveydoc cref="Italic"/>
    public bool Italic { get; init; }
}
