/*
 * Wraps a DirectWrite font face and caches its cap height as a fraction of the em.
 */
using Vortice.DirectWrite;

namespace PrideZa.Common.Renderer.D3D11;

internal sealed class ShapedFace(IDWriteFontFace face)
{
    public IDWriteFontFace Face { get; } = face;

    /// <summary>
    /// Design-unit cap height over units per em, so multiplying by an em size gives the cap height
    /// at that size.
    /// </summary>
    public float CapHeight { get; } = (float)face.Metrics.CapHeight / face.Metrics.DesignUnitsPerEm;
}
