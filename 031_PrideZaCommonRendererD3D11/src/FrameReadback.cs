/*
 * Creates a B8G8R8A8 render target and a CPU-readable staging texture of the same size, and keeps
 * both until Dispose. Read copies the target into the staging texture, maps it, and unpacks each
 * row into a caller-supplied byte array that has no row padding.
 */
using System;
using System.Runtime.InteropServices;
using PrideZa.Common.Renderer.Core;
using Vortice.Direct3D11;
using Vortice.DXGI;

namespace PrideZa.Common.Renderer.D3D11;

/// <summary>
/// Reads a completed frame back on the CPU. A readback stalls the GPU.
/// </summary>
public sealed class FrameReadback : IDisposable
{
    private readonly ID3D11Texture2D _staging;

    public FrameReadback(ID3D11Device device, PixelSize size)
    {
        ArgumentNullException.ThrowIfNull(device);
        Device = device;
        Size = size;

        Target = device.CreateTexture2D(new Texture2DDescription(
            Format.B8G8R8A8_UNorm, (uint)size.Width, (uint)size.Height)
        {
            BindFlags = BindFlags.RenderTarget
        });

        // If creating the staging texture throws, the already-created Target is disposed before
        // the exception is rethrown, so nothing is left behind.
        try
        {
            _staging = device.CreateTexture2D(new Texture2DDescription(
                Format.B8G8R8A8_UNorm, (uint)size.Width, (uint)size.Height)
            {
                Usage = ResourceUsage.Staging,
                BindFlags = BindFlags.None,
                CPUAccessFlags = CpuAccessFlags.Read
            });
        }
        catch
        {
            Target.Dispose();
            throw;
        }
    }

    public ID3D11Device Device { get; }
    public PixelSize Size { get; }
    public ID3D11Texture2D Target { get; }

    /// <summary>
    /// Copies the last finished frame into <paramref name="pixels"/>: tightly packed
    /// little-endian BGRA, one row after another with no padding.
    /// </summary>
    public void Read(ID3D11DeviceContext context, byte[] pixels)
    {
        ArgumentNullException.ThrowIfNull(context);

        // Four bytes per BGRA pixel, so a 640 × 480 frame needs 2560 bytes per row and 1,228,800
        // in all.
        int rowBytes = Size.Width * 4;
        if (pixels.Length != rowBytes * Size.Height)
        {
            throw new ArgumentException(
                $"A frame of {Size.Width} × {Size.Height} pixels needs " +
                $"{rowBytes * Size.Height} bytes, not {pixels.Length}.",
                nameof(pixels));
        }

        // The GPU copies into staging, and mapping staging for reading then waits until that copy
        // has finished.
        context.CopyResource(_staging, Target);

        MappedSubresource mapped = context.Map(_staging, 0, MapMode.Read, Vortice.Direct3D11.MapFlags.None);
        try
        {
            for (int y = 0; y < Size.Height; y++)
            {
                // RowPitch may be larger than rowBytes, so rows are copied one at a time. The long
                // multiply keeps large offsets from overflowing int.
                Marshal.Copy(mapped.DataPointer + (nint)(y * (long)mapped.RowPitch),
                             pixels, y * rowBytes, rowBytes);
            }
        }
        finally
        {
            // Unmap sits in finally so the staging texture is not left mapped if a copy throws.
            context.Unmap(_staging, 0);
        }
    }

    public void Dispose()
    {
        _staging.Dispose();
        Target.Dispose();
    }
}
