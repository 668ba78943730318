/*
 * Draws one frame into an off-screen texture and hands its pixels out through a task.
 * AcquireTarget builds the readback. Complete reads it and resolves Image, while Abandon faults
 * Image; each frees the textures.
 */
using PrideZa.Common.Renderer.Core;
using Vortice.Direct3D11;

namespace PrideZa.Common.Renderer.D3D11;

/// <summary>
/// The frame-presenter for an image capture: a frame drawn off-screen to CPU-readable pixels.
/// </summary>
internal sealed class ImageCapture : IFramePresenter
{
    private readonly TaskCompletionSource<ViewImage> _image;

    private FrameReadback? _readback;

    public ImageCapture(PixelSize size)
    {
        // Continuations run asynchronously, so awaiting code does not run inline inside Complete
        // or Abandon.
        _image = new TaskCompletionSource<ViewImage>(TaskCreationOptions.RunContinuationsAsynchronously);
        Size = size;
    }

    /// <inheritdoc />
    public PixelSize Size { get; }

    /// <summary>Completes when the frame has been read back.</summary>
    public Task<ViewImage> Image => _image.Task;

    public ID3D11Texture2D AcquireTarget(ID3D11Device device, PixelSize size)
    {
        // Any earlier readback is freed first, so acquiring again does not leak textures.
        ReleaseTextures();
        _readback = new FrameReadback(device, Size);
        return _readback.Target;
    }

    public void Complete(ID3D11DeviceContext context)
    {
        // Four bytes per pixel; a 2×3 capture needs 24 bytes.
        var pixels = new byte[Size.Width * 4 * Size.Height];
        _readback!.Read(context, pixels);
        ReleaseTextures();
        // With TrySet, a later Complete or Abandon is ignored instead of throwing.
        _image.TrySetResult(new ViewImage(Size, pixels));
    }

    public void Abandon(Exception reason)
    {
        ReleaseTextures();
        _image.TrySetException(reason);
    }

    private void ReleaseTextures()
    {
        _readback?.Dispose();
        _readback = null;
    }
}
