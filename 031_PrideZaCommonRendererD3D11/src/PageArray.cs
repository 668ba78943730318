using Vortice.Direct3D;
using Vortice.Direct3D11;
using Vortice.DXGI;

namespace PrideZa.Common.Renderer.D3D11;

/// <summary>
/// A resizable texture array of square pages: <see cref="Grow"/> reallocates and copies the layers
/// its <see cref="Count"/> says are valid. Single mip level.
/// </summary>
internal sealed class PageArray(Format format, int pageSize)
{
    /// <summary>Pixels kept free beside an item on a page.</summary>
    public const int Gap = 1;

    private Format _format = format;
    private int _pageSize = pageSize;

    /// <summary>The texture array, or null before <see cref="Grow"/> first runs.</summary>
    public ID3D11Texture2D? Texture { get; private set; }

    /// <summary>The SRV over the whole array.</summary>
    public ID3D11ShaderResourceView? View { get; private set; }

    /// <summary>Layers allocated by the last <see cref="Grow"/>.</summary>
    public int Count { get; private set; }

    /// <summary>Bytes of GPU memory held.</summary>
    public long ByteSize { get; private set; }

    /// <summary>Whether an item of the given size fits on a page of this array.</summary>
    public bool Fits(int width, int height) => width + Gap <= _pageSize && height + Gap <= _pageSize;

    /// <summary>Reallocates to <paramref name="count"/> layers, copying the layers that were valid.</summary>
    public void Grow(ID3D11Device device, ID3D11DeviceContext context, int count)
    {
        // Every old layer is copied to the same index, so count is expected to be at least Count.
        var description = new Texture2DDescription
        {
            Format = _format,
            Width = (uint)_pageSize,
            Height = (uint)_pageSize,
            ArraySize = (uint)count,
            MipLevels = 1,
            BindFlags = BindFlags.ShaderResource,
            SampleDescription = new(1, 0)
        };

        var resource = device.CreateTexture2D(description);
        ID3D11ShaderResourceView view;

        try
        {
            // Format.Unknown takes the resource's format. uint.MaxValue for both the mip count and
            // the slice count covers all mips and all layers.
            view = device.CreateShaderResourceView(resource, new(resource, ShaderResourceViewDimension.Texture2DArray,
                Format.Unknown, 0, uint.MaxValue, 0, uint.MaxValue));
        }
        catch
        {
            // On failure the previous array, view and Count are left as they were.
            resource.Dispose();
            throw;
        }

        // The copies are queued before the old texture is released below; Direct3D 11 keeps a
        // resource alive for commands already queued against it.
        for (var layer = 0; layer < Count; layer++)
            context.CopySubresourceRegion(resource, (uint)layer, 0, 0, 0, Texture!, (uint)layer);

        // This resets Count to 0, so the new values are assigned afterwards.
        ReleaseGpuResources();

        Texture = resource;
        View = view;
        Count = count;
        ByteSize = TextureBytes.Of(description);
    }

    public void ReleaseGpuResources()
    {
        // The view is released before its texture. Afterwards the array is in the same state as
        // before the first Grow.
        View?.Dispose();
        Texture?.Dispose();

        View = null;
        Texture = null;
        Count = 0;
        ByteSize = 0;
    }
}
