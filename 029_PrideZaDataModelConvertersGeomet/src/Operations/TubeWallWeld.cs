using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using PrideZa.DataModel.CrossSections.Shapes.SteelRolled;
using PrideZa.DataModel.Common.Geometry2D;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Converters.Geometric.EndNormalization;
using PrideZa.DataModel.Converters.Geometric.Operations.Common;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Converters.Geometric.Operations
{
	/// <summary>
	/// Detects a plate welded along the wall of a circular hollow section.
	/// The plate lies in a plane through the tube's axis, no point of it lies inside the wall's inner radius,
	/// and one of its edges runs along the axis with both ends on the wall, between the inner and the outer radius.
	/// </summary>
	internal static class TubeWallWeld
	{
		/// <summary>Tolerance in metres.</summary>
		private const double Tolerance = 0.003;

		/// <summary>Metres to millimetres, for the measurement text.</summary>
		private const double MillimetresPerMetre = 1000;

		/// <summary>
		/// Sine and cosine of 5 degrees, the angle within which two directions count as parallel.
		/// </summary>
		private static readonly double ParallelSine = Math.Sin(5 * Math.PI / 180);

		private static readonly double ParallelCosine = Math.Cos(5 * Math.PI / 180);

		/// <summary>
		/// Detects a wall weld, or returns null where the plate, the member or the weld do not fit one.
		/// </summary>
		internal static Reading? Read(Plate plate, Member member, Weld weld, IReadOnlyDictionary<Guid, Entity> memberGeometricEntities, IReadOnlySet<Guid>? cutPlateIds)
		{
			// The plate needs an outline and the member its segments.
			if (plate.Geometry?.Outline == null || member.MemberSegments == null || member.MemberSegments.Count == 0)
			{
				return null;
			}

			var tube = TubeSaddleWeld.Tube(member);
			if (tube == null)
			{
				return null;
			}

			// The weld must join the member's plate target, with the plate at its edge.
			var host = WeldEdgeSurfaceOrder.ResolveMember(member, memberGeometricEntities);
			if (host == null || !WeldOperandTargets.HasMemberPlateTarget(host) || OperationConverterHelpers.ClassifyWeldPlateRole(plate, weld) != WeldPlateRole.Edge)
			{
				return null;
			}

			var anchor = OperationConverterHelpers.WeldAnchor(weld);

			// The segment axis nearest the weld's anchor.
			var axis = NearestAxis(member, anchor);
			if (axis == null
				|| !TryUnit(Geometry3DMath.Subtract(axis.Value.End, axis.Value.Start), out var axisDirection)
				|| !TryUnit(plate.LCS.ZAxis, out var plateNormal))
			{
				return null;
			}

			var foot = Foot(anchor, axis.Value);
			// With both vectors of unit length, this is the sine of the angle between the axis and
			// the plate's plane. Zero means the plane runs along the axis.
			var angle = Math.Abs(Geometry3DMath.Dot(plateNormal, axisDirection));

			// The plate must lie in a plane that contains the axis.
			var offset = Math.Abs(Geometry3DMath.Dot(plateNormal, Geometry3DMath.Subtract(foot, plate.LCS.Origin)));
			// The axis lies in the plate when it is within 5 degrees (sine about 0.087) and its
			// foot is within half the thickness plus 3 mm of the plate's mid-plane. That allows 8
			// mm for a 10 mm plate.
			if (angle > ParallelSine || offset > plate.Thickness / 2 + Tolerance)
			{
				return null;
			}

			// For R 0.0845 m and t 0.008 m, the wall band runs from 0.0735 m to 0.0875 m, widened
			// by the 3 mm tolerance on both sides.
			var innerRadius = tube.Radius - tube.Thickness - Tolerance;
			var outerRadius = tube.Radius + Tolerance;

			// The vertices of the outline and the points of its arcs.
			var outlinePoints = OperationConverterHelpers.OutlineVertices(plate.Geometry)
				.Concat(plate.Geometry.Outline.Segments.OfType<ArcSegment2D>().Select(arc => (x: arc.Point.X, y: arc.Point.Y)));

			// Arc points are checked along with the vertices, so a curved edge with its point
			// inside the inner radius also rejects the plate.
			foreach (var (x, y) in outlinePoints)
			{
				var radius = RadiusOf(OperationConverterHelpers.ToGlobal(plate.LCS, x, y), axis.Value);

				// A point inside the wall's inner radius disqualifies the whole plate.
				if (radius < innerRadius)
				{
					return null;
				}
			}

			// The anchor projected onto the plane of the plate.
			var planePoint = Project(anchor, plate.LCS.Origin, plateNormal);

			// This never falls below the tolerance, so a plate of zero thickness still matches
			// edges within 3 mm of the anchor.
			var maximumOffset = Math.Max(plate.Thickness, Tolerance);
			var segments = PlateEdgeIndex.OutlineSegments(plate);

			(int Index, double Along, double InnerEnd, double OuterEnd)? best = null;
			foreach (var edge in segments)
			{
				var length = Geometry3DMath.Distance(edge.Start, edge.End);

				// For an edge 200 mm long to count as along the axis, it must advance at least
				// 199.2 mm in the axis direction.
				if (!edge.Straight
					// Close to the anchor, and running along the axis.
					|| LineProjection.DistanceToSegment(planePoint, edge.Start, edge.End) > maximumOffset
					|| Math.Abs(Geometry3DMath.Dot(Geometry3DMath.Subtract(edge.End, edge.Start), axisDirection)) < length * ParallelCosine)
				{
					continue;
				}

				var startRadius = RadiusOf(edge.Start, axis.Value);
				var endRadius = RadiusOf(edge.End, axis.Value);

				// Both ends of the edge on the wall, between the inner and the outer radius.
				if (startRadius < innerRadius || startRadius > outerRadius || endRadius < innerRadius || endRadius > outerRadius)
				{
					continue;
				}

				// The longest qualifying edge wins. On equal length the first one found is kept.
				if (best == null || length > best.Value.Along)
				{
					best = (edge.Index, length, startRadius, endRadius);
				}
			}

			if (best == null)
			{
				return null;
			}

			var hit = best.Value;

			// One line - radii, then dimensions, then an angle.
			var cultureInfo = CultureInfo.InvariantCulture;
			const string Format = "radius {0:F2}->{1:F2} mm of R {2:F2} t {3:F2}, length {4:F1} mm, axis {5:F2} mm off the plate at {6:F2} deg";
			// Clamping to 1 keeps rounding just above 1 from making Asin return NaN. The logged
			// angle is the plate plane's tilt from the axis in degrees.
			string measurement = string.Format(cultureInfo, Format, hit.InnerEnd * MillimetresPerMetre, hit.OuterEnd * MillimetresPerMetre, tube.Radius * MillimetresPerMetre, tube.Thickness * MillimetresPerMetre, hit.Along * MillimetresPerMetre, offset * MillimetresPerMetre, Math.Asin(Math.Min(1, angle)) * 180 / Math.PI);

			// Without a set of cut plates, the plate is reported as not cut.
			return new Reading(hit.Index, segments.Count, cutPlateIds?.Contains(plate.Id) == true, measurement);
		}

		/// <summary>The centroid axis of the member's segment closest to the point, among those the point projects onto.</summary>
		private static (Point3D Start, Point3D End)? NearestAxis(Member member, Point3D anchor)
		{
			(Point3D Start, Point3D End)? nearest = null;
			// Starting at MaxValue lets the first segment the anchor projects onto win. On equal
			// distance the earlier segment is kept.
			double distance = double.MaxValue;
			foreach (var segment in member.MemberSegments)
			{
				var axis = MemberSweptVolume.CentroidAxis(segment);
				double candidate = LineProjection.DistanceToSegment(anchor, axis.Begin, axis.End);
				if (candidate < distance && LineProjection.ProjectOntoLine(anchor, axis.Begin, axis.End) != null)
				{
					distance = candidate;
					nearest = axis;
				}
			}

			return nearest;
		}

		private static Point3D Foot(Point3D point, (Point3D Start, Point3D End) axisLine)
		{
			// The null-forgiving access needs a projection to exist. For the anchor it always
			// does, since NearestAxis only returns an axis the anchor projects onto.
			return LineProjection.ProjectOntoLine(point, axisLine.Start, axisLine.End)!.Value.ProjectedPoint;
		}

		private static double RadiusOf(Point3D point, (Point3D Start, Point3D End) axisLine)
		{
			var foot = Foot(point, axisLine);
			return Geometry3DMath.Distance(point, foot);
		}

		private static Point3D Project(Point3D point, Point3D planePoint, Vector3D normal)
		{
			double signed = Geometry3DMath.Dot(Geometry3DMath.Subtract(point, planePoint), normal);
			// This moves the point along the normal by its signed distance, which needs a unit
			// normal. Read passes one.
			return new Point3D(point.X - normal.X * signed, point.Y - normal.Y * signed, point.Z - normal.Z * signed);
		}

		private static bool TryUnit(Vector3D vector, out Vector3D unit)
		{
			double length = Geometry3DMath.Magnitude(vector);
			// Below 1e-12 the vector counts as zero, which avoids dividing by a vanishing length.
			// The unit is then left at its default.
			unit = length > 1e-12 ? Geometry3DMath.Scale(vector, 1 / length) : default;
			return length > 1e-12;
		}

		/// <summary>What <see cref="Read"/> detects - the edge, whether the plate was cut, and what was measured.</summary>
		internal sealed record Reading(int EdgeIndex, int SegmentCount, bool PlateIsCut, string Measurement);
	}
}
