using System.Windows;

namespace CI.Geometry2D
{
	/// <summary>
	/// A point of the plane as the COM-facing API passes it; it converts to <see cref="Point"/>
	/// wherever the geometry takes one (a polyline's start point, for example).
	/// </summary>
	public struct IdaComPoint2D
	{
		/// <summary>The point (x, y).</summary>
		public IdaComPoint2D(double x, double y)
		{
			X = x;
			Y = y;
		}

		/// <summary>The x coordinate.</summary>
		public double X { get; set; }

		/// <summary>The y coordinate.</summary>
		public double Y { get; set; }

		/// <summary>The same point as a <see cref="Point"/>.</summary>
		public static implicit operator Point(IdaComPoint2D point) => new Point(point.X, point.Y);
	}
}
