using System;
using System.Windows;

namespace CI.Geometry2D
{
	/// <summary>
	/// A circular arc from the start point passed in, through <see cref="Point"/>, to
	/// <see cref="EndPoint"/>.
	/// </summary>
	public class CircularArcSegment2D : ISegment2D
	{
		/// <summary>An arc with both points at (0, 0).</summary>
		public CircularArcSegment2D()
		{
		}

		/// <summary>An arc ending at <paramref name="endPoint"/> and passing through <paramref name="point"/>.</summary>
		public CircularArcSegment2D(Point endPoint, Point point)
		{
			EndPoint = endPoint;
			Point = point;
		}

		/// <inheritdoc/>
		public Point EndPoint { get; set; }

		/// <summary>A point of the arc between its start and end points.</summary>
		public Point Point { get; set; }

		/// <summary>
		/// Centre of the circle through <paramref name="startPoint"/>, <see cref="Point"/> and
		/// <see cref="EndPoint"/>. NaN coordinates when the three points lie on one line.
		/// </summary>
		public Point GetCentre(ref Point startPoint)
		{
			Point a = startPoint, b = Point, c = EndPoint;
			double d = 2.0 * (a.X * (b.Y - c.Y) + b.X * (c.Y - a.Y) + c.X * (a.Y - b.Y));
			double a2 = a.X * a.X + a.Y * a.Y, b2 = b.X * b.X + b.Y * b.Y, c2 = c.X * c.X + c.Y * c.Y;
			return new Point(
				(a2 * (b.Y - c.Y) + b2 * (c.Y - a.Y) + c2 * (a.Y - b.Y)) / d,
				(a2 * (c.X - b.X) + b2 * (a.X - c.X) + c2 * (b.X - a.X)) / d);
		}

		/// <summary>
		/// The sense in which the arc runs from <paramref name="startPoint"/>: 1 counter-clockwise,
		/// -1 clockwise.
		/// </summary>
		public int IsCounterClockwise(ref Point startPoint)
		{
			double cross = Vector.CrossProduct(Point - startPoint, EndPoint - startPoint);
			return cross >= 0 ? 1 : -1;
		}

		/// <summary>The angle the arc sweeps from <paramref name="startPoint"/> to its end, in degrees (0 to 360).</summary>
		public double GetAngle(ref Point startPoint)
		{
			Point centre = GetCentre(ref startPoint);
			int sense = IsCounterClockwise(ref startPoint);
			double angle = Vector.AngleBetween(startPoint - centre, EndPoint - centre) * sense;
			return angle <= 0 ? angle + 360.0 : angle;
		}

		/// <inheritdoc/>
		public Point GetPointOnSegment(ref Point startPoint, double relativePosition)
		{
			Point centre = GetCentre(ref startPoint);
			double turn = GetAngle(ref startPoint) * relativePosition * IsCounterClockwise(ref startPoint) * Math.PI / 180.0;
			Vector radius = startPoint - centre;
			double cos = Math.Cos(turn), sin = Math.Sin(turn);
			return centre + new Vector(radius.X * cos - radius.Y * sin, radius.X * sin + radius.Y * cos);
		}
	}
}
