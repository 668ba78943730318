using System.Numerics;

namespace PrideZa.Common.Renderer.Core;

/// <summary>
/// Describes a piece of concrete text that the shaper laid out for one renderer - a path of glyphs the
/// renderer knows how to draw, rather than a font and some letters it would need to shape itself.
/// </summary>
public abstract class ShapedText
{
    /// <param name="size">The size of its box.</param>
    /// <param name="owner">The object that laid it out, kept so that a renderer can reject text laid out by
    /// another one.</param>
    protected ShapedText(Vector2 size, object owner)
    {
        // Text without an owner could never be matched to the renderer that laid it out, so an
        // owner is required.
        ArgumentNullException.ThrowIfNull(owner);

        Size = size;
        Owner = owner;
    }

    /// <conveydoc cref="Size"/>
    public Vector2 Size { get; }

    internal object Owner { get; }
}
