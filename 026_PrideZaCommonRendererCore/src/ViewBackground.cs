using System.Numerics;

namespace PrideZa.Common.Renderer.Core;

/// <summary>
/// Describes the <see cref="View.Background">background</see> - a skydome over the whole viewport, its
/// colour blending from the top of the viewport to the bottom of it.
/// </summary>
/// <param name="Top">The colour at the top of the viewport.</param>
/// <param name="Bottom">The colour at the bottom of it.</param>
public readonly record struct ViewBackground(Vector4 Top, Vector4 Bottom)
{
    /// <param name="color">The colour - the same at the top and the bottom, so a flat one.</param>
    public ViewBackground(Vector4 color) : this(color, color)
    {
    }
}
