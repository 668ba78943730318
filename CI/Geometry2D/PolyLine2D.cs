using System.Collections.Generic;
using System.Windows;

namespace CI.Geometry2D
{
	/// <summary>
	/// A chain of 2D segments from a start point.
	/// </summary>
	public class PolyLine2D : IPolyLine2D
	{
		private readonly List<ISegment2D> segments;

		/// <summary>A polyline at (0, 0) without segments.</summary>
		public PolyLine2D()
		{
			segments = new List<ISegment2D>();
		}

		/// <summary>A polyline without segments, with room for <paramref name="capacity"/> of them.</summary>
		public PolyLine2D(int capacity)
		{
			segments = new List<ISegment2D>(capacity);
		}

		/// <inheritdoc/>
		public Point StartPoint { get; set; }

		/// <summary>X of the start point.</summary>
		public double StartX
		{
			get => StartPoint.X;
			set => StartPoint = new Point(value, StartPoint.Y);
		}

		/// <summary>Y of the start point.</summary>
		public double StartY
		{
			get => StartPoint.Y;
			set => StartPoint = new Point(StartPoint.X, value);
		}

		/// <inheritdoc/>
		public IList<ISegment2D> Segments => segments;

		/// <inheritdoc/>
		public Rect Bounds
		{
			get
			{
				Rect bounds = Rect.Empty;
				foreach (Point point in PointInsideRegion2D.Ring(this))
				{
					bounds.Union(point);
				}

				return bounds;
			}
		}

		/// <summary>
		/// Closes the polyline: when its last point is not its start point, a straight segment back
		/// to the start point is appended.
		/// </summary>
		public void Close()
		{
			Point last = segments.Count == 0 ? StartPoint : segments[segments.Count - 1].EndPoint;
			if (segments.Count > 0 && (last - StartPoint).Length > 1e-12)
			{
				segments.Add(new LineSegment2D(StartPoint));
			}
		}
	}
}
