using System;
using System.IO;
using PrideZa.Common.Renderer.Core;
using Vortice.WIC;

namespace PrideZa.Common.Renderer.D3D11;

/// <summary>
/// Encodes a tightly packed 32-bit BGRA screen copy into PNG through WIC, writing straight into the
/// caller's stream.
/// </summary>
public static class Png
{
	/// <param name="image">The screen-copy shape a screenshot, a frame capture or a snapshot utility produces.</param>
	/// <param name="destination">Open for writing. The stream is not closed and its position is not reset.</param>
	/// <exception cref="ArgumentNullException"/>
	public static void Write(ViewImage image, Stream destination)
	{
		ArgumentNullException.ThrowIfNull(image);
		ArgumentNullException.ThrowIfNull(destination);

		using var factory = new IWICImagingFactory();
		using var encoder = factory.CreateEncoder(ContainerFormat.Png, destination, BitmapEncoderCacheOption.NoCache);
		using var frame = encoder.CreateNewFrame(out var options);
		options?.Dispose(); // bag of encoder options; PNG takes none
		frame.Initialize();
		frame.SetSize((uint)image.Size.Width, (uint)image.Size.Height);
		var format = PixelFormat.Format32bppBGRA; // DXGI_FORMAT_B8G8R8A8_UNORM
		frame.SetPixelFormat(ref format);
		// Rows are packed with no padding, 4 bytes per pixel: a 1920-wide image has a 7680-byte
		// stride.
		frame.WritePixels(
			(uint)image.Size.Height,
			(uint)(image.Size.Width * 4),
			image.Pixels);
		// The frame must be committed before the encoder, or the encoder has no finished frame to
		// write.
		frame.Commit();
		encoder.Commit();
	}
}
