namespace CI.GiCL2D
{
	/// <summary>
	/// A point of the 2D geometry library, as the check results store their curves (for example the
	/// moment-rotation points of a stiffness check). It converts to a WPF point for drawing.
	/// </summary>
	public struct Point2D
	{
		/// <summary>The point (<paramref name="x"/>, <paramref name="y"/>).</summary>
		public Point2D(double x, double y)
		{
			X = x;
			Y = y;
		}

		public double X { get; set; }

		public double Y { get; set; }

		/// <summary>The same coordinates as a WPF point.</summary>
		public static explicit operator System.Windows.Point(Point2D point) => new System.Windows.Point(point.X, point.Y);
	}
}
