namespace PrideZa.Common.Renderer.Wpf;

using PrideZa.Common.Renderer.Core;
using Vortice.Direct3D9;

/// <summary>
/// One of the surfaces a frame travels through on the bridge device: a view's render target
/// opened from its shared handle, or WPF's back buffer. The frame always travels by copy.
/// </summary>
/// <param name="generation">The device's generation; a surface of an older one is dead.</param>
internal sealed class D3D9Surface(IDirect3DSurface9 surface, IDirect3DQuery9? copyDone, PixelSize size, int generation) : IDisposable
{
    public IDirect3DSurface9 Surface { get; } = surface;

    /// <summary>
    /// Set for render surfaces opened from a shared handle. It is null for WPF's back buffer.
    /// </summary>
    public IDirect3DQuery9? CopyDone { get; } = copyDone;

    public PixelSize Size { get; } = size;

    /// <summary>
    /// Compared with the bridge's current generation before every copy or wait.
    /// </summary>
    public int Generation { get; } = generation;

    /// <summary>
    /// Whether a copy's end has been issued and not yet seen completing. A view that draws again
    /// before its last copy has completed waits for that copy, because its frame is still in this
    /// surface.
    /// </summary>
    public bool CopyIssued { get; set; }

    public void Dispose()
    {
        (CopyDone as IDisposable)?.Dispose();
        // Both objects belong to the bridge device and are released together.
        Surface.Dispose();
    }
}
