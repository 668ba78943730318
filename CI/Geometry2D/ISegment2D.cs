using System.Windows;

namespace CI.Geometry2D
{
	/// <summary>
	/// A segment of a 2D polyline. A segment holds only its end point: it starts where the
	/// previous segment (or the polyline's start point) ends, so that start is passed in.
	/// </summary>
	public interface ISegment2D
	{
		/// <summary>Last point of the segment.</summary>
		Point EndPoint { get; set; }

		/// <summary>
		/// The point at the relative position <paramref name="relativePosition"/> (0 start, 1 end)
		/// of the segment starting at <paramref name="startPoint"/>.
		/// </summary>
		Point GetPointOnSegment(ref Point startPoint, double relativePosition);
	}
}
