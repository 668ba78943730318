using System;
using Vortice.Direct3D11;
using Vortice.DXGI;

namespace PrideZa.Common.Renderer.D3D11;

// The video-memory footprint of a texture: width x height summed over the mip levels, times array
// size x samples x bits-per-pixel, with every dimension halving per mip level and never dropping
// below one.
internal static class TextureBytes
{
    public static long Of(in Texture2DDescription description)
    {
        long texelsPerSample = 0;
        for (var mip = 0; mip < description.MipLevels; mip++)
        {
            // For example, 256×128 with three mip levels sums 32768 + 8192 + 2048 = 43008 texels.
            texelsPerSample += (long)Math.Max(1, description.Width >> mip)
                       * Math.Max(1, description.Height >> mip);
        }

        // Dividing by 8 last keeps formats under eight bits per pixel exact.
        return texelsPerSample * description.ArraySize * description.SampleDescription.Count
             * FormatHelper.GetBitsPerPixel(description.Format) / 8;
    }
}
