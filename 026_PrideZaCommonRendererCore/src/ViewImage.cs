/*
 * Wraps a pixel buffer of exactly four bytes per pixel for a non-empty size. The size check
 * multiplies in long arithmetic, and Pixels exposes the buffer read-only.
 */
namespace PrideZa.Common.Renderer.Core;

public sealed class ViewImage
{
	private readonly byte[] _pixels;

	public PixelSize Size { get; }
	public ReadOnlySpan<byte> Pixels => _pixels;

	public ViewImage(PixelSize size, byte[] pixels)
	{
		ArgumentNullException.ThrowIfNull(pixels);
		if (size.IsEmpty || pixels.Length != 4L * size.Width * size.Height)
			throw new ArgumentException($"An image of {size.Width} × {size.Height} pixels needs 4 bytes per pixel, not {pixels.Length} bytes.", nameof(pixels));
		Size = size;
		_pixels = pixels;
	}
}
