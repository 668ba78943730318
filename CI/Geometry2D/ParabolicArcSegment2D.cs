using System.Windows;

namespace CI.Geometry2D
{
	/// <summary>
	/// A parabolic arc from the start point passed in, through <see cref="Point"/> (its point at
	/// the middle of the parameter), to <see cref="EndPoint"/>.
	/// </summary>
	/// <remarks>
	/// The arc is the quadratic curve C(t) = (1−t)²·S + 2t(1−t)·Q + t²·E, t from 0 to 1, whose
	/// control point Q = 2·Point − (S + E)/2 makes C(½) = Point.
	/// </remarks>
	public class ParabolicArcSegment2D : ISegment2D
	{
		/// <inheritdoc/>
		public Point EndPoint { get; set; }

		/// <summary>The point of the arc at the middle of its parameter.</summary>
		public Point Point { get; set; }

		/// <summary>
		/// The angle, in degrees, by which the tangent turns from <paramref name="startPoint"/> to
		/// the end point: positive counter-clockwise.
		/// </summary>
		public double GetAngle(ref Point startPoint)
		{
			Point control = Control(startPoint);
			return Vector.AngleBetween(control - startPoint, EndPoint - control);
		}

		/// <inheritdoc/>
		public Point GetPointOnSegment(ref Point startPoint, double relativePosition)
		{
			double t = relativePosition, u = 1.0 - relativePosition;
			Point control = Control(startPoint);
			return new Point(
				u * u * startPoint.X + 2 * t * u * control.X + t * t * EndPoint.X,
				u * u * startPoint.Y + 2 * t * u * control.Y + t * t * EndPoint.Y);
		}

		private Point Control(Point startPoint)
			=> new Point(2 * Point.X - (startPoint.X + EndPoint.X) / 2, 2 * Point.Y - (startPoint.Y + EndPoint.Y) / 2);
	}
}
