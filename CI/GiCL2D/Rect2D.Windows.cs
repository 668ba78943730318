using System.Windows;

namespace CI.GiCL2D
{
	/// <summary>
	/// An axis-aligned rectangle of the 2D scene: its corner and size in scene units. Scene items
	/// give their boundary as one.
	/// </summary>
	public struct Rect2D
	{
		/// <summary>The rectangle at (<paramref name="x"/>, <paramref name="y"/>) of the given size.</summary>
		public Rect2D(double x, double y, double width, double height)
		{
			X = x;
			Y = y;
			Width = width;
			Height = height;
		}

		public double X { get; }

		public double Y { get; }

		public double Width { get; }

		public double Height { get; }

		/// <summary>The smallest x.</summary>
		public double Left => X;

		/// <summary>The greatest x.</summary>
		public double Right => X + Width;

		/// <summary>The smallest y (the scene's y axis points up).</summary>
		public double Bottom => Y;

		/// <summary>The greatest y.</summary>
		public double Top => Y + Height;

		/// <summary>The same rectangle as WPF gives it.</summary>
		public static explicit operator Rect2D(Rect rect) => new Rect2D(rect.X, rect.Y, rect.Width, rect.Height);
	}
}
