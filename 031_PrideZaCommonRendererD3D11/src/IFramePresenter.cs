using PrideZa.Common.Renderer.Core;
using Vortice.Direct3D11;

namespace PrideZa.Common.Renderer.D3D11;

/// <summary>
/// Where a view's frames go: a swap chain, a WPF surface, a bitmap or an image capture. The engine asks it for a
/// target on the render thread, copies the finished frame into it, and calls <see cref="Complete"/> once the GPU has
/// done the frame's work.
/// </summary>
public interface IFramePresenter
{
    /// <summary>
    /// A single-sample <c>B8G8R8A8_UNorm</c> texture of <paramref name="size"/> on <paramref name="device"/> to copy the
    /// next frame into, or null while the presenter can't take one; the engine then keeps the view marked and tries
    /// again the next round.
    /// </summary>
    ID3D11Texture2D? AcquireTarget(ID3D11Device device, PixelSize size);

    /// <summary>Shows (or reads back) the frame copied into the last acquired target.</summary>
    void Complete(ID3D11DeviceContext context);
}
