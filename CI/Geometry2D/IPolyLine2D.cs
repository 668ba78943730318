using System.Collections.Generic;
using System.Windows;

namespace CI.Geometry2D
{
	/// <summary>
	/// A chain of 2D segments from a start point, each segment ending where the next one starts.
	/// </summary>
	public interface IPolyLine2D
	{
		/// <summary>The first point.</summary>
		Point StartPoint { get; set; }

		/// <summary>The segments in order.</summary>
		IList<ISegment2D> Segments { get; }

		/// <summary>The axis-aligned rectangle around the polyline, arcs included.</summary>
		Rect Bounds { get; }
	}
}
