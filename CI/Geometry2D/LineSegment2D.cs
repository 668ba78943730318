using System.Windows;

namespace CI.Geometry2D
{
	/// <summary>
	/// A straight segment to its end point.
	/// </summary>
	public class LineSegment2D : ISegment2D
	{
		/// <summary>A segment ending at (0, 0).</summary>
		public LineSegment2D()
		{
		}

		/// <summary>A segment ending at <paramref name="endPoint"/>.</summary>
		public LineSegment2D(Point endPoint)
		{
			EndPoint = endPoint;
		}

		/// <inheritdoc/>
		public Point EndPoint { get; set; }

		/// <summary>X of the end point.</summary>
		public double EndX
		{
			get => EndPoint.X;
			set => EndPoint = new Point(value, EndPoint.Y);
		}

		/// <summary>Y of the end point.</summary>
		public double EndY
		{
			get => EndPoint.Y;
			set => EndPoint = new Point(EndPoint.X, value);
		}

		/// <inheritdoc/>
		public Point GetPointOnSegment(ref Point startPoint, double relativePosition)
			=> startPoint + (EndPoint - startPoint) * relativePosition;
	}
}
