using System;
using System.Collections.Generic;
using System.Linq;

namespace CI.Geometry3D
{
	/// <summary>
	/// Operations on points, vectors, segments, polylines and regions in 3D.
	/// </summary>
	/// <remarks>
	/// Angles of rotation are in radians; discretization steps of arcs are in degrees. Relative
	/// positions run from 0 (start) to 1 (end) along the length.
	/// </remarks>
	public static partial class GeomOperation
	{
		/// <summary>Step (degrees) used to discretize arcs when none is given.</summary>
		public const double DefaultDiscretizationAngle = 15.0;

		/// <summary>Tolerance of lengths when none is given.</summary>
		private const double LengthTolerance = 1e-9;

		/// <summary>The point <paramref name="point"/> moved by <paramref name="vector"/>, as a new point.</summary>
		public static Point3D Add(IPoint3D point, Vector3D vector)
			=> new Point3D(point.X + vector.DirectionX, point.Y + vector.DirectionY, point.Z + vector.DirectionZ);

		/// <summary>The vector from <paramref name="from"/> to <paramref name="to"/>: to − from.</summary>
		public static Vector3D Subtract(IPoint3D to, IPoint3D from)
			=> new Vector3D(to.X - from.X, to.Y - from.Y, to.Z - from.Z);

		/// <summary>Moves <paramref name="point"/> by <paramref name="vector"/> in place.</summary>
		public static void Move(IPoint3D point, Vector3D vector)
		{
			point.X += vector.DirectionX;
			point.Y += vector.DirectionY;
			point.Z += vector.DirectionZ;
		}

		/// <summary>Moves <paramref name="point"/> by <paramref name="vector"/> in place.</summary>
		public static void Move(IPoint3D point, ref Vector3D vector) => Move(point, vector);

		/// <summary>Moves every point of the outline and openings of <paramref name="region"/> by <paramref name="vector"/>.</summary>
		public static void Move(IRegion3D region, Vector3D vector)
		{
			foreach (IPoint3D point in DistinctPoints(region))
			{
				Move(point, vector);
			}
		}

		/// <summary>True when the components of the two vectors differ by no more than <paramref name="tolerance"/>.</summary>
		public static bool IsEqual(Vector3D a, Vector3D b, double tolerance)
			=> a.DirectionX.IsEqual(b.DirectionX, tolerance)
			&& a.DirectionY.IsEqual(b.DirectionY, tolerance)
			&& a.DirectionZ.IsEqual(b.DirectionZ, tolerance);

		/// <summary>True when any component of the vector is NaN.</summary>
		public static bool IsNaN(Vector3D vector)
			=> double.IsNaN(vector.DirectionX) || double.IsNaN(vector.DirectionY) || double.IsNaN(vector.DirectionZ);

		/// <summary>True when the two vectors lie on one line (see <see cref="Vector3D.IsCollinear"/>).</summary>
		public static bool IsCollinear(Vector3D a, Vector3D b, double tolerance) => a.IsCollinear(b, tolerance);

		/// <summary>The angle between two vectors, in radians, from 0 to π.</summary>
		public static double GetAngle(Vector3D a, Vector3D b)
			=> Math.Atan2((a * b).Magnitude, a | b);

		/// <summary>
		/// <paramref name="vector"/> turned by <paramref name="angle"/> (radians, right-hand rule)
		/// about the direction <paramref name="axis"/>.
		/// </summary>
		public static Vector3D Rotate(Vector3D vector, Vector3D axis, double angle)
			=> Matrix44.Rotate(vector, axis.Normalize, angle);

		/// <summary>Unit vector from the start point to the end point of a segment (the chord of an arc).</summary>
		public static Vector3D GetDirection(ISegment3D segment)
			=> Subtract(segment.EndPoint, segment.StartPoint).Normalize;

		/// <summary>The X axis of the segment's coordinate system at its start (see <see cref="GetTransformation(ISegment3D)"/>).</summary>
		public static Vector3D GetVectorX(ISegment3D segment) => GetTransformation(segment).AxisX;

		/// <summary>
		/// True when the segment has a length and its points are numbers; an arc also needs its
		/// three points off one line.
		/// </summary>
		public static bool IsValid(ISegment3D segment)
		{
			if (segment?.StartPoint == null || segment.EndPoint == null || segment.StartPoint.IsNaN() || segment.EndPoint.IsNaN())
			{
				return false;
			}

			if (segment is IArcSegment3D arc)
			{
				return arc.IntermedPoint != null && !arc.IntermedPoint.IsNaN() && ArcGeometry.TryOf(arc, ArcGeometry.DefaultTolerance, out _);
			}

			return Subtract(segment.EndPoint, segment.StartPoint).Magnitude > LengthTolerance;
		}

		/// <summary>Length of a segment: the chord of a line, the arc length of an arc.</summary>
		public static double GetLength(ISegment3D segment)
		{
			if (segment is IArcSegment3D arc)
			{
				return ArcGeometry.Of(arc).Length;
			}

			return Subtract(segment.EndPoint, segment.StartPoint).Magnitude;
		}

		/// <summary>Total length of the segments of a polyline.</summary>
		public static double GetLength(IPolyLine3D polyline) => polyline.Segments.Sum(GetLength);

		/// <summary>
		/// Writes into <paramref name="point"/> the point at the relative position
		/// <paramref name="relativePosition"/> (0 start, 1 end) along the segment.
		/// </summary>
		public static void GetPointOnSegment(ISegment3D segment, double relativePosition, ref IPoint3D point)
			=> point = PointOnSegment(segment, relativePosition);

		/// <summary>
		/// The point at the relative position <paramref name="relativePosition"/> (0 start, 1 end)
		/// measured along the length of the polyline. Positions outside 0..1 are clamped.
		/// </summary>
		public static IPoint3D GetPointOnPolyLine(IPolyLine3D polyline, double relativePosition)
		{
			double position = 0;
			int index = 0;
			ISegment3D segment = GetSegmentAtPosition(polyline, relativePosition, ref position, ref index);
			return segment == null ? null : PointOnSegment(segment, position);
		}

		/// <summary>
		/// The segment holding the point at the relative position <paramref name="relativePosition"/>
		/// along the polyline; <paramref name="positionOnSegment"/> gets the relative position on
		/// that segment and <paramref name="index"/> its index. Null for a polyline without
		/// segments. Positions outside 0..1 are clamped.
		/// </summary>
		public static ISegment3D GetSegmentAtPosition(IPolyLine3D polyline, double relativePosition, ref double positionOnSegment, ref int index)
		{
			if (polyline == null || polyline.Count == 0)
			{
				return null;
			}

			double[] lengths = polyline.Segments.Select(GetLength).ToArray();
			double total = lengths.Sum();
			double target = Math.Clamp(relativePosition, 0.0, 1.0) * total;
			double walked = 0.0;
			for (int i = 0; i < lengths.Length; i++)
			{
				bool last = i == lengths.Length - 1;
				if (target <= walked + lengths[i] || last)
				{
					index = i;
					positionOnSegment = lengths[i] > 0.0 ? Math.Clamp((target - walked) / lengths[i], 0.0, 1.0) : 0.0;
					return polyline[i];
				}

				walked += lengths[i];
			}

			return null;
		}

		/// <summary>The start point of each segment and the end point of the last one.</summary>
		public static IList<IPoint3D> GetPolylinePoints(IPolyLine3D polyline)
		{
			var points = new List<IPoint3D>(polyline.Count + 1);
			foreach (ISegment3D segment in polyline.Segments)
			{
				points.Add(segment.StartPoint);
			}

			if (polyline.Count > 0)
			{
				points.Add(polyline[polyline.Count - 1].EndPoint);
			}

			return points;
		}

		/// <summary>
		/// Appends the points of <paramref name="polyline"/> to <paramref name="points"/> in order:
		/// the start point, the points that divide each arc into steps of at most
		/// <paramref name="discretizationAngle"/> degrees, and the end point of each segment. The
		/// end point of a closed polyline, being its start point, is appended again only when
		/// <paramref name="addClosingPoint"/> is true.
		/// </summary>
		public static void ConvertPolylineToPointList(IPolyLine3D polyline, List<IPoint3D> points, bool addClosingPoint, double discretizationAngle = DefaultDiscretizationAngle)
		{
			IList<IPoint3D> all = DiscretePoints(polyline, discretizationAngle);
			if (all.Count > 1 && !addClosingPoint && polyline.IsClosed)
			{
				all.RemoveAt(all.Count - 1);
			}

			points.AddRange(all);
		}

		/// <summary>
		/// A polyline of straight segments joining <paramref name="points"/> in order; when
		/// <paramref name="closed"/> is true a last segment runs back to the first point.
		/// </summary>
		public static PolyLine3D GetPolylineFromPointList(IList<IPoint3D> points, bool closed)
		{
			var polyline = new PolyLine3D();
			for (int i = 1; i < points.Count; i++)
			{
				polyline.Add(new LineSegment3D(points[i - 1], points[i]));
			}

			if (closed && points.Count > 1)
			{
				polyline.Add(new LineSegment3D(points[points.Count - 1], points[0]));
			}

			return polyline;
		}

		/// <summary>
		/// A copy of <paramref name="polyline"/> in which each arc is replaced by straight chords,
		/// each spanning at most <paramref name="discretizationAngle"/> degrees of the arc. When
		/// <paramref name="close"/> is true and the polyline is open, a last segment runs back to
		/// its start point.
		/// </summary>
		public static PolyLine3D GetDiscretizedPolyline(IPolyLine3D polyline, bool close, double discretizationAngle)
		{
			PolyLine3D result = GetDividedArcSegments(polyline, discretizationAngle);
			if (close && result.Count > 0 && !result.IsClosed)
			{
				result.Add(new LineSegment3D(new Point3D(result[result.Count - 1].EndPoint), new Point3D(result[0].StartPoint)));
			}

			return result;
		}

		/// <summary>
		/// A copy of <paramref name="polyline"/> in which each arc is replaced by straight chords,
		/// each spanning at most <paramref name="discretizationAngle"/> degrees; straight segments
		/// are copied.
		/// </summary>
		public static PolyLine3D GetDividedArcSegments(IPolyLine3D polyline, double discretizationAngle)
		{
			var result = new PolyLine3D();
			foreach (ISegment3D segment in polyline.Segments)
			{
				if (segment is IArcSegment3D arc)
				{
					IList<Point3D> arcPoints = ArcPoints(arc, discretizationAngle);
					for (int i = 1; i < arcPoints.Count; i++)
					{
						result.Add(new LineSegment3D(arcPoints[i - 1], arcPoints[i]));
					}
				}
				else
				{
					result.Add(Copy(segment));
				}
			}

			return result;
		}

		/// <summary>A copy of <paramref name="polyline"/> without its invalid segments (see <see cref="IsValid(ISegment3D)"/>).</summary>
		public static PolyLine3D GetValidPolyLine(IPolyLine3D polyline)
			=> new PolyLine3D(polyline.Segments.Where(IsValid).Select(Copy));

		/// <summary>
		/// The unit normal of the plane of a closed polyline (Newell's method on its discretized
		/// points), turned so that the polyline runs counter-clockwise about it. False, leaving
		/// <paramref name="normal"/> as it was, when the polyline encloses no area.
		/// </summary>
		public static bool GetNormal(IPolyLine3D polyline, ref Vector3D normal)
		{
			if (polyline == null || polyline.Count == 0)
			{
				return false;
			}

			IList<IPoint3D> points = DiscretePoints(polyline, DefaultDiscretizationAngle);
			double nx = 0, ny = 0, nz = 0;
			for (int i = 0; i < points.Count; i++)
			{
				IPoint3D a = points[i];
				IPoint3D b = points[(i + 1) % points.Count];
				nx += (a.Y - b.Y) * (a.Z + b.Z);
				ny += (a.Z - b.Z) * (a.X + b.X);
				nz += (a.X - b.X) * (a.Y + b.Y);
			}

			var n = new Vector3D(nx, ny, nz);
			if (n.Magnitude <= LengthTolerance * LengthTolerance)
			{
				return false;
			}

			normal = n.Normalize;
			return true;
		}

		/// <summary>
		/// The coordinate system of the plane of a planar polyline: origin at the start point of
		/// the segment <paramref name="segmentIndex"/>, X along that segment, Z the normal of the
		/// polyline (<see cref="GetNormal"/>), Y = Z × X. Null when the polyline has no normal.
		/// </summary>
		public static Matrix44 GetLCSMatrix(IPolyLine3D polyline, int segmentIndex)
		{
			var normal = new Vector3D();
			if (!GetNormal(polyline, ref normal))
			{
				return null;
			}

			ISegment3D segment = polyline[segmentIndex];
			Vector3D x = SegmentTangent(segment, 0.0);
			Vector3D y = normal * x;
			return new Matrix44(segment.StartPoint, x, y);
		}

		/// <summary>
		/// The coordinate system of a region: its own when it has one, else that of the plane of
		/// its outline (<see cref="GetLCSMatrix"/>).
		/// </summary>
		public static Matrix44 MatrixRegion(IRegion3D region)
		{
			if (region is Region3D r && r.LCS != null)
			{
				return new Matrix44(r.LCS);
			}

			return GetLCSMatrix(region.Outline, 0);
		}

		/// <summary>The coordinate system of a segment at its start point (see <see cref="GetTransformation(ISegment3D, double)"/>).</summary>
		public static IMatrix44 GetTransformation(ISegment3D segment) => GetTransformation(segment, 0.0);

		/// <summary>
		/// The coordinate system of a segment at the relative position
		/// <paramref name="relativePosition"/>: origin at that point, X along the segment (the
		/// tangent of an arc). Y and Z come from the segment's
		/// <see cref="ISegment3D.LocalCoordinateSystem"/> at the start point, turned about the
		/// arc's normal with the tangent along an arc; a segment without one takes the Z-up system
		/// (<see cref="CoordSystemByZup"/>).
		/// </summary>
		public static IMatrix44 GetTransformation(ISegment3D segment, double relativePosition)
		{
			CoordSystem lcs = segment.LocalCoordinateSystem ?? new CoordSystemByZup();
			var start = new Matrix44(lcs.GetCoordinateSystemMatrix(segment));
			start.Origin = PointOnSegment(segment, relativePosition);
			if (segment is IArcSegment3D arc)
			{
				ArcGeometry geometry = ArcGeometry.Of(arc);
				start.Rotate(geometry.Sweep * relativePosition, geometry.AxisZ);
			}

			return start;
		}

		/// <summary>Transforms every point of <paramref name="polyline"/> in place from local coordinates of <paramref name="matrix"/> to global ones.</summary>
		public static void TransformToGCS(IMatrix44 matrix, IPolyLine3D polyline)
		{
			foreach (IPoint3D point in DistinctPoints(polyline))
			{
				Set(point, matrix.TransformToGCS(point));
			}
		}

		/// <summary>Transforms every point of the outline and openings of <paramref name="region"/> in place from local coordinates of <paramref name="matrix"/> to global ones.</summary>
		public static void TransformToGCS(IMatrix44 matrix, IRegion3D region)
		{
			foreach (IPoint3D point in DistinctPoints(region))
			{
				Set(point, matrix.TransformToGCS(point));
			}
		}

		/// <summary>Transforms every point of <paramref name="polyline"/> in place from global coordinates to local ones of <paramref name="matrix"/>.</summary>
		public static void TransformToLCS(IMatrix44 matrix, IPolyLine3D polyline)
		{
			foreach (IPoint3D point in DistinctPoints(polyline))
			{
				Set(point, matrix.TransformToLCS(point));
			}
		}

		/// <summary>
		/// Writes into <paramref name="minimum"/> and <paramref name="maximum"/> the corners of the
		/// axis-aligned box around the polyline (arcs discretized).
		/// </summary>
		public static void GetBoundingPoints(IPolyLine3D polyline, ref IPoint3D minimum, ref IPoint3D maximum)
		{
			var box = new BoundingBox3D();
			foreach (IPoint3D point in DiscretePoints(polyline, DefaultDiscretizationAngle))
			{
				box.Inflate(point);
			}

			minimum = new Point3D(box.MinimumValue);
			maximum = new Point3D(box.MaximumValue);
		}

		/// <summary>
		/// True when two segments of the polyline that do not follow each other cross or touch
		/// (arcs discretized). For a closed polyline the last and the first segment follow each
		/// other.
		/// </summary>
		public static bool IsSelfIntersect(IPolyLine3D polyline)
		{
			PolyLine3D lines = GetDividedArcSegments(polyline, DefaultDiscretizationAngle);
			int count = lines.Count;
			bool closed = lines.IsClosed;
			for (int i = 0; i < count; i++)
			{
				for (int j = i + 2; j < count; j++)
				{
					if (closed && i == 0 && j == count - 1)
					{
						continue;
					}

					if (SegmentsTouch(lines[i], lines[j]))
					{
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>A copy of a segment with copies of its points.</summary>
		internal static ISegment3D Copy(ISegment3D segment)
		{
			if (segment is IArcSegment3D arc)
			{
				return new ArcSegment3D(arc);
			}

			return new LineSegment3D(new Point3D(segment.StartPoint), new Point3D(segment.EndPoint))
			{
				LocalCoordinateSystem = segment.LocalCoordinateSystem
			};
		}

		/// <summary>True when the polyline has segments and the last one ends at the first start point.</summary>
		internal static bool IsClosed(IPolyLine3D polyline)
		{
			if (polyline.Count == 0)
			{
				return false;
			}

			return Subtract(polyline[polyline.Count - 1].EndPoint, polyline[0].StartPoint).Magnitude <= LengthTolerance;
		}

		/// <summary>The point at a relative position along a segment.</summary>
		private static Point3D PointOnSegment(ISegment3D segment, double relativePosition)
		{
			if (segment is IArcSegment3D arc)
			{
				ArcGeometry geometry = ArcGeometry.Of(arc);
				return geometry.PointAt(geometry.Sweep * relativePosition);
			}

			return Add(segment.StartPoint, Subtract(segment.EndPoint, segment.StartPoint) * relativePosition);
		}

		/// <summary>Unit tangent of a segment at a relative position, in the direction it runs.</summary>
		internal static Vector3D SegmentTangent(ISegment3D segment, double relativePosition)
		{
			if (segment is IArcSegment3D arc)
			{
				ArcGeometry geometry = ArcGeometry.Of(arc);
				return geometry.TangentAt(geometry.Sweep * relativePosition);
			}

			return Subtract(segment.EndPoint, segment.StartPoint).Normalize;
		}

		/// <summary>The points dividing an arc into equal steps of at most <paramref name="stepDegrees"/>, ends included.</summary>
		private static IList<Point3D> ArcPoints(IArcSegment3D arc, double stepDegrees)
		{
			ArcGeometry geometry = ArcGeometry.Of(arc);
			double step = Math.Max(stepDegrees, 1e-3) * Math.PI / 180.0;
			int parts = Math.Max(1, (int)Math.Ceiling(geometry.Sweep / step - 1e-9));
			var points = new List<Point3D>(parts + 1) { new Point3D(arc.StartPoint) };
			for (int i = 1; i < parts; i++)
			{
				points.Add(geometry.PointAt(geometry.Sweep * i / parts));
			}

			points.Add(new Point3D(arc.EndPoint));
			return points;
		}

		/// <summary>The start point and the end point of every segment of a polyline, arcs discretized.</summary>
		private static IList<IPoint3D> DiscretePoints(IPolyLine3D polyline, double stepDegrees)
		{
			var points = new List<IPoint3D>();
			foreach (ISegment3D segment in polyline.Segments)
			{
				if (points.Count == 0)
				{
					points.Add(segment.StartPoint);
				}

				if (segment is IArcSegment3D arc)
				{
					points.AddRange(ArcPoints(arc, stepDegrees).Skip(1).SkipLast(1));
				}

				points.Add(segment.EndPoint);
			}

			return points;
		}

		/// <summary>The point objects of a polyline, each once (segments often share them).</summary>
		private static IEnumerable<IPoint3D> DistinctPoints(IPolyLine3D polyline)
		{
			var seen = new HashSet<IPoint3D>(ReferenceEqualityComparer.Instance);
			foreach (ISegment3D segment in polyline.Segments)
			{
				if (seen.Add(segment.StartPoint))
				{
					yield return segment.StartPoint;
				}

				if (segment is IArcSegment3D arc && seen.Add(arc.IntermedPoint))
				{
					yield return arc.IntermedPoint;
				}

				if (seen.Add(segment.EndPoint))
				{
					yield return segment.EndPoint;
				}
			}
		}

		private static IEnumerable<IPoint3D> DistinctPoints(IRegion3D region)
		{
			IEnumerable<IPolyLine3D> lines = new[] { region.Outline }.Concat(region.Openings).Where(l => l != null);
			var seen = new HashSet<IPoint3D>(ReferenceEqualityComparer.Instance);
			return lines.SelectMany(DistinctPoints).Where(seen.Add).ToList();
		}

		private static void Set(IPoint3D point, IPoint3D value)
		{
			point.X = value.X;
			point.Y = value.Y;
			point.Z = value.Z;
		}

		/// <summary>True when the closest points of two straight segments are within the length tolerance.</summary>
		private static bool SegmentsTouch(ISegment3D first, ISegment3D second)
		{
			Vector3D d1 = Subtract(first.EndPoint, first.StartPoint);
			Vector3D d2 = Subtract(second.EndPoint, second.StartPoint);
			Vector3D r = Subtract(first.StartPoint, second.StartPoint);
			double a = d1 | d1, e = d2 | d2, f = d2 | r;
			double s, t;
			if (a <= double.Epsilon && e <= double.Epsilon)
			{
				s = t = 0.0;
			}
			else if (a <= double.Epsilon)
			{
				s = 0.0;
				t = Math.Clamp(f / e, 0.0, 1.0);
			}
			else
			{
				double c = d1 | r;
				if (e <= double.Epsilon)
				{
					t = 0.0;
					s = Math.Clamp(-c / a, 0.0, 1.0);
				}
				else
				{
					double b = d1 | d2;
					double denom = a * e - b * b;
					s = denom > double.Epsilon ? Math.Clamp((b * f - c * e) / denom, 0.0, 1.0) : 0.0;
					t = (b * s + f) / e;
					if (t < 0.0)
					{
						t = 0.0;
						s = Math.Clamp(-c / a, 0.0, 1.0);
					}
					else if (t > 1.0)
					{
						t = 1.0;
						s = Math.Clamp((b - c) / a, 0.0, 1.0);
					}
				}
			}

			Point3D p1 = Add(first.StartPoint, d1 * s);
			Point3D p2 = Add(second.StartPoint, d2 * t);
			return Subtract(p1, p2).Magnitude <= LengthTolerance;
		}
	}
}
