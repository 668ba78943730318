using System.IO;
using System.Windows.Media.Imaging;

namespace PrideZa.ModelCoordinator.Renderer.Wpf;

/// <summary>
/// Packs a 32-bit image into a Windows cursor file; what <see cref="System.Windows.Input.Cursor"/> reads.
/// </summary>
internal static class CursorFile
{
  private const int HeaderBytes = 6;
  private const int EntryBytes = 16;

  public static byte[] Of(BitmapSource image, int hotSpotX, int hotSpotY)
  {
    // Picture payloads have to be embedded as the encoded file, such as PNG.
    PngBitmapEncoder encoded = new();
    encoded.Frames.Add(BitmapFrame.Create(image));
    using MemoryStream picture = new();
    encoded.Save(picture);

    using MemoryStream file = new();
    using BinaryWriter writer = new(file);
    // Header: reserved zero, type 2 for a cursor rather than an icon, then the count of one entry.
    writer.Write((short)0);
    writer.Write((short)2);
    writer.Write((short)1);
    writer.Write(SizeByte(image.PixelWidth));
    writer.Write(SizeByte(image.PixelHeight));
    writer.Write((byte)0);                 // no palette
    writer.Write((byte)0);
    // Where an icon entry holds planes and bit depth, a cursor entry holds the hot spot.
    writer.Write((short)hotSpotX);
    writer.Write((short)hotSpotY);
    writer.Write((int)picture.Length);
    writer.Write(HeaderBytes + EntryBytes); // the picture always sits last
    writer.Write(picture.ToArray());
    writer.Flush();
    return file.ToArray();
  }

  /// <summary>
  /// A size byte of 0 reads as 256; the embedded PNG carries the true size.
  /// </summary>
  private static byte SizeByte(int pixels) => pixels >= 256 ? (byte)0 : (byte)pixels;
}
