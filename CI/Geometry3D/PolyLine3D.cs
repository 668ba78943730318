using System.Collections.Generic;
using System.Linq;

namespace CI.Geometry3D
{
	/// <summary>
	/// A chain of 3D segments, each starting where the previous one ends.
	/// </summary>
	public class PolyLine3D : IPolyLine3D
	{
		private readonly List<ISegment3D> segments;

		/// <summary>A polyline without segments.</summary>
		public PolyLine3D()
		{
			segments = new List<ISegment3D>();
		}

		/// <summary>A polyline of the given segments (kept, not copied).</summary>
		public PolyLine3D(IEnumerable<ISegment3D> segments)
		{
			this.segments = new List<ISegment3D>(segments);
		}

		/// <summary>
		/// A copy of another polyline: its segments are copied with copies of their points, so the
		/// copy can be changed without changing the source.
		/// </summary>
		public PolyLine3D(IPolyLine3D source)
		{
			segments = source.Segments.Select(GeomOperation.Copy).ToList();
		}

		/// <inheritdoc/>
		public IList<ISegment3D> Segments => segments;

		/// <inheritdoc/>
		public int Count => segments.Count;

		/// <inheritdoc/>
		public ISegment3D this[int index] => segments[index];

		/// <inheritdoc/>
		public bool IsClosed => GeomOperation.IsClosed(this);

		/// <inheritdoc/>
		public void Add(ISegment3D segment) => segments.Add(segment);

		/// <inheritdoc/>
		public void Close()
		{
			if (segments.Count > 0 && !IsClosed)
			{
				segments.Add(new LineSegment3D(segments[segments.Count - 1].EndPoint, segments[0].StartPoint));
			}
		}

		/// <inheritdoc/>
		public double GetLength() => GeomOperation.GetLength(this);

		/// <inheritdoc/>
		public IPoint3D GetPointOnPolyLine(double relativePosition) => GeomOperation.GetPointOnPolyLine(this, relativePosition);

		/// <inheritdoc/>
		public IList<IPoint3D> GetPolylinePoints() => GeomOperation.GetPolylinePoints(this);

		/// <inheritdoc/>
		public bool IsValid() => segments.Count > 0 && segments.All(s => s.IsValid());
	}
}
