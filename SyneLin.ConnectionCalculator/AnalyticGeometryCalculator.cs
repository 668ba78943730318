using System;
using System.Collections.Generic;
using System.Linq;
using CI.Geometry3D;
using SyneLin.Connections.Model;

namespace SyneLin.ConnectionCalculator
{
	/// <summary>The plane geometry the anchorage and shear lug checks need: points, vectors, distances to edges.</summary>
	public static partial class AnalyticGeometryCalculator
	{
		/// <summary>The grid point as a 3D point in the grid's plane (z = 0).</summary>
		public static IPoint3D ConvertPointToIPoint3D(GridPoint point)
		{
			return new Point3D(point.X, point.Y, 0.0);
		}

		/// <summary>The point (taken in its XY plane) rotated about the origin by the angle (radians, counter-clockwise).</summary>
		public static GridPoint TransformPoint(IPoint3D point, double rotationInRadians)
		{
			ArgumentNullException.ThrowIfNull(point);
			double cos = Math.Cos(rotationInRadians);
			double sin = Math.Sin(rotationInRadians);
			return new GridPoint(point.X * cos - point.Y * sin, point.X * sin + point.Y * cos);
		}

		/// <summary>The vector from the first point to the second.</summary>
		public static Vector3D GetVectorFromPoints(IPoint3D from, IPoint3D to)
		{
			ArgumentNullException.ThrowIfNull(from);
			ArgumentNullException.ThrowIfNull(to);
			return new Vector3D(to.X - from.X, to.Y - from.Y, to.Z - from.Z);
		}

		/// <summary>The vector from the segment's start to its end.</summary>
		public static Vector3D GetVectorFromSegment(ISegment3D segment)
		{
			ArgumentNullException.ThrowIfNull(segment);
			return GetVectorFromPoints(segment.StartPoint, segment.EndPoint);
		}

		/// <summary>The angle between two vectors in radians (0 to π); 0 when either is zero.</summary>
		public static double GetAngleBetweenVectors(Vector3D first, Vector3D second)
		{
			double product = first.Magnitude * second.Magnitude;
			if (product < 1e-20)
			{
				return 0.0;
			}

			return Math.Acos(Math.Max(-1.0, Math.Min(1.0, (first | second) / product)));
		}

		/// <summary>
		/// The distance from the point to each segment (a concrete block's edges), measured in the
		/// plane of the segments: the point is projected into that plane first, so an anchor above
		/// the block's surface gets its plan distance to the edges.
		/// </summary>
		public static IDictionary<ISegment3D, double> Point2SegmentsDistances(IPoint3D point, IEnumerable<ISegment3D> segments)
		{
			ArgumentNullException.ThrowIfNull(point);
			List<ISegment3D> list = (segments ?? Enumerable.Empty<ISegment3D>()).ToList();
			IPoint3D planar = point;
			Vector3D? normal = GetPlaneNormal(list);
			if (normal.HasValue && list.Count > 0)
			{
				double offset = GetVectorFromPoints(list[0].StartPoint, point) | normal.Value;
				planar = new Point3D(point.X - normal.Value.DirectionX * offset, point.Y - normal.Value.DirectionY * offset, point.Z - normal.Value.DirectionZ * offset);
			}

			var result = new Dictionary<ISegment3D, double>();
			foreach (ISegment3D segment in list)
			{
				result[segment] = PointToSegmentDistance(planar, segment);
			}

			return result;
		}

		/// <summary>
		/// The point projected along the normal onto the plane through the LCS origin. A point closer
		/// to the plane than the distance tolerance is returned as it is; a normal shorter than the
		/// vector tolerance cannot define a plane and is an error.
		/// </summary>
		public static IPoint3D FlattenPointToPlane(IPoint3D point, Vector3D planeNormal, IMatrix44 planeLcs, double distanceTolerance, double vectorTolerance)
		{
			ArgumentNullException.ThrowIfNull(point);
			ArgumentNullException.ThrowIfNull(planeLcs);
			if (planeNormal.Magnitude < vectorTolerance)
			{
				throw new ArgumentException("The plane normal is a zero vector.", nameof(planeNormal));
			}

			Vector3D normal = planeNormal.Normalize;
			double distance = GetVectorFromPoints(planeLcs.Origin, point) | normal;
			if (Math.Abs(distance) < distanceTolerance)
			{
				return new Point3D(point.X, point.Y, point.Z);
			}

			return new Point3D(point.X - normal.DirectionX * distance, point.Y - normal.DirectionY * distance, point.Z - normal.DirectionZ * distance);
		}

		private static double PointToSegmentDistance(IPoint3D point, ISegment3D segment)
		{
			Vector3D direction = GetVectorFromSegment(segment);
			Vector3D toPoint = GetVectorFromPoints(segment.StartPoint, point);
			double lengthSquared = direction | direction;
			double t = lengthSquared < 1e-20 ? 0.0 : Math.Max(0.0, Math.Min(1.0, (toPoint | direction) / lengthSquared));
			Vector3D rest = toPoint - direction * t;
			return rest.Magnitude;
		}

		private static Vector3D? GetPlaneNormal(IList<ISegment3D> segments)
		{
			for (int i = 0; i < segments.Count; i++)
			{
				for (int j = i + 1; j < segments.Count; j++)
				{
					Vector3D cross = GetVectorFromSegment(segments[i]) * GetVectorFromSegment(segments[j]);
					if (cross.Magnitude > 1e-12)
					{
						return cross.Normalize;
					}
				}
			}

			return null;
		}
	}
}
