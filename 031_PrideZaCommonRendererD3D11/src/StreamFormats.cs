using System;
using PrideZa.Common.Renderer.Core;
using Vortice.DXGI;

namespace PrideZa.Common.Renderer.D3D11;

/// <summary>
/// Maps the platform-independent <see cref="VertexFormat"/> defined in Core to DXGI's
/// <see cref="Format"/> + stride. The mesh data stays API-neutral; the mapping is internal to D3D11.
/// </summary>
internal static class StreamFormats
{
    /// <summary>
    /// Stride must give the byte size of the format returned here for the same value. Both switches
    /// must change together.
    /// </summary>
    public static Format Dxgi(VertexFormat format) => format switch
    {
        VertexFormat.Rgba8  => Format.R8G8B8A8_UNorm,
        VertexFormat.Float  => Format.R32_Float,
        VertexFormat.Float3 => Format.R32G32B32_Float,
        _ => throw new ArgumentOutOfRangeException(nameof(format), format, "No vertex format matches it.")
    };

    /// <summary>
    /// 4 bytes for R8G8B8A8, 4 for R32 and 12 for R32G32B32. Unknown values throw in both mappings.
    /// </summary>
    public static uint Stride(VertexFormat format) => format switch
    {
        VertexFormat.Rgba8  => sizeof(byte) * 4,
        VertexFormat.Float  => sizeof(float),
        VertexFormat.Float3 => sizeof(float) * 3,
        _ => throw new ArgumentOutOfRangeException(nameof(format), format, "No vertex format matches it.")
    };
}
