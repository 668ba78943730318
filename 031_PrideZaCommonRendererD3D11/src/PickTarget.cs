using System;
using SharpGen.Runtime;
using Vortice.Direct3D11;
using Vortice.DXGI;

namespace PrideZa.Common.Renderer.D3D11;

/// <summary>
/// The id/depth layers and staging texture one scene pass renders into for picking: <see cref="Side"/>
/// square, grown to cover the largest size requested so far.
/// </summary>
internal sealed class PickTarget : IDisposable
{
    /// <summary>Format of the id layer and its staging copy.</summary>
    public const Format IdFormat = Format.R32G32_UInt;

    /// <summary>Surface edge in pixels; zero until the first pick.</summary>
    public int Side { get; private set; }

    /// <summary>The id layer.</summary>
    public ID3D11Texture2D? Ids { get; private set; }

    /// <summary>Render target over the id layer.</summary>
    public ID3D11RenderTargetView? IdsView { get; private set; }

    /// <summary>Depth target for the pick pass.</summary>
    private ID3D11Texture2D? Depth { get; set; }

    /// <summary>Depth-stencil view over the depth target.</summary>
    public ID3D11DepthStencilView? DepthView { get; private set; }

    /// <summary>CPU-readable copy of the id layer.</summary>
    public ID3D11Texture2D? Staging { get; private set; }

    /// <summary>Total size of gpu resources.</summary>
    public long ByteSize { get; private set; }

    public void Ensure(ID3D11Device device, int side)
    {
        // The surface only grows; a smaller request reuses the larger one.
        if (Ids is not null && side <= Side)
            return;

        Dispose();

        var ids = new Texture2DDescription
        {
            Format = IdFormat,
            Width = (uint)side,
            Height = (uint)side,
            ArraySize = 1,
            MipLevels = 1,
            BindFlags = BindFlags.RenderTarget,
            SampleDescription = new(1, 0)
        };

        var depth = new Texture2DDescription
        {
            Format = Format.D32_Float,
            Width = (uint)side,
            Height = (uint)side,
            ArraySize = 1,
            MipLevels = 1,
            BindFlags = BindFlags.DepthStencil,
            SampleDescription = new(1, 0)
        };

        // The staging copy has the same format and size as the id layer, so the id layer can be
        // copied into it. Staging usage with CPU read access allows mapping it for reading.
        var staging = new Texture2DDescription
        {
            Format = IdFormat,
            Width = (uint)side,
            Height = (uint)side,
            ArraySize = 1,
            MipLevels = 1,
            BindFlags = BindFlags.None,
            Usage = ResourceUsage.Staging,
            CPUAccessFlags = CpuAccessFlags.Read,
            SampleDescription = new(1, 0)
        };

        Ids = device.CreateTexture2D(ids);
        IdsView = device.CreateRenderTargetView(Ids);
        Depth = device.CreateTexture2D(depth);
        DepthView = device.CreateDepthStencilView(Depth);
        Staging = device.CreateTexture2D(staging);
        // Side is set only after every resource has been created.
        Side = side;
        ByteSize = TextureBytes.Of(ids) + TextureBytes.Of(depth) + TextureBytes.Of(staging);
    }
    public void Dispose()
    {
        ReleaseGpuResources();
    }

    public void ReleaseGpuResources()
    {
        // Views are released before their textures. Ensure can recreate everything afterwards.
        IdsView?.Dispose();
        Ids?.Dispose();
        DepthView?.Dispose();
        Depth?.Dispose();
        Staging?.Dispose();

        IdsView = null;
        Ids = null;
        DepthView = null;
        Depth = null;
        Staging = null;
        Side = 0;
        ByteSize = 0;
    }
}
