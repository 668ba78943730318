using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace CI.UI.Common
{
	/// <summary>
	/// Makes new bitmaps out of existing ones.
	/// </summary>
	public static class BitmapFactory
	{
		/// <summary>
		/// A copy of <paramref name="source"/> with its empty border trimmed off, keeping <paramref name="margin"/>
		/// pixels around the content where the picture has them. The border is the run of pixels of the colour of
		/// the top-left corner (transparent in a picture drawn on a transparent background). A picture that holds
		/// nothing else is copied whole. The caller owns the new bitmap.
		/// </summary>
		public static Bitmap CreateTrimmedBitmap(Bitmap source, int margin)
		{
			int width = source.Width;
			int height = source.Height;
			int[] pixels = new int[width * height];
			BitmapData data = source.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
			try
			{
				for (int y = 0; y < height; y++)
				{
					Marshal.Copy(IntPtr.Add(data.Scan0, y * data.Stride), pixels, y * width, width);
				}
			}
			finally
			{
				source.UnlockBits(data);
			}

			int border = pixels.Length > 0 ? pixels[0] : 0;
			int left = width, top = height, right = -1, bottom = -1;
			for (int y = 0; y < height; y++)
			{
				for (int x = 0; x < width; x++)
				{
					if (pixels[(y * width) + x] != border)
					{
						left = Math.Min(left, x);
						right = Math.Max(right, x);
						top = Math.Min(top, y);
						bottom = Math.Max(bottom, y);
					}
				}
			}

			Rectangle crop = right < 0
				? new Rectangle(0, 0, width, height)
				: Rectangle.FromLTRB(
					Math.Max(0, left - margin),
					Math.Max(0, top - margin),
					Math.Min(width, right + 1 + margin),
					Math.Min(height, bottom + 1 + margin));
			return source.Clone(crop, PixelFormat.Format32bppArgb);
		}
	}
}
