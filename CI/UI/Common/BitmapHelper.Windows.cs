using System.Drawing;
using System.Drawing.Drawing2D;

namespace CI.UI.Common
{
	/// <summary>
	/// Helpers for System.Drawing bitmaps.
	/// </summary>
	public static class BitmapHelper
	{
		/// <summary>
		/// A new bitmap of <paramref name="size"/> with <paramref name="source"/> scaled to fill it (the aspect ratio
		/// follows the new size). <paramref name="source"/> is left as it is; the caller owns the new bitmap.
		/// </summary>
		public static Bitmap ResizeBitmap(Bitmap source, Size size)
		{
			Bitmap resized = new Bitmap(size.Width, size.Height);
			resized.SetResolution(source.HorizontalResolution, source.VerticalResolution);
			using (Graphics graphics = Graphics.FromImage(resized))
			{
				graphics.CompositingQuality = CompositingQuality.HighQuality;
				graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
				graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
				graphics.SmoothingMode = SmoothingMode.HighQuality;
				graphics.DrawImage(source, new Rectangle(0, 0, size.Width, size.Height));
			}

			return resized;
		}
	}
}
