using System.Numerics;

namespace PrideZa.Common.Renderer.Core;

/// <summary>
/// Describes a span of text - some letters shaped one way, and the colour to draw them in.
/// </summary>
/// <param name="Text">The letters.</param>
/// <param name="Format">How they are shaped.</param>
public readonly record struct TextSpan(string Text, TextFormat Format)
{
    /// <conveydoc cref="Color"/>
    public Vector4? Color { get; init; }
}
