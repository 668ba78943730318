using System;
using System.Collections.Generic;
using CI.Geometry3D;

namespace SyneLin.ConnectionCalculator
{
	/// <summary>A point with its distances to a set of edges (the corners of a shear lug and the concrete block's edges).</summary>
	public class PointGeom
	{
		private readonly IList<ISegment3D> segments;

		public PointGeom(IPoint3D point, IList<ISegment3D> segments)
		{
			ArgumentNullException.ThrowIfNull(point);
			ArgumentNullException.ThrowIfNull(segments);
			Point = point;
			this.segments = segments;
			EdgeDistances = new Dictionary<ISegment3D, double>();
		}

		public IPoint3D Point { get; }

		/// <summary>The distance to each edge; filled by <see cref="CalculateEdgeDistances"/>.</summary>
		public IDictionary<ISegment3D, double> EdgeDistances { get; private set; }

		public void CalculateEdgeDistances()
		{
			EdgeDistances = AnalyticGeometryCalculator.Point2SegmentsDistances(Point, segments);
		}
	}
}
