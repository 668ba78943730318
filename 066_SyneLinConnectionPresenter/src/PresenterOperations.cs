/*
 * Geometry helpers for drawing beam axes at a connection. They extend a beam axis past its far
 * end, build a reference axis through joint points, split or trim a beam's model reference line,
 * and sort a point into an XZ quadrant. Lengths come from the beam's stub when it has one,
 * otherwise from fixed defaults.
 */
using System.Collections.Generic;
using System.Linq;
using CI;
using CI.GraphicModel;
using CI.Geometry3D;
using SyneLin.Connections.Model;

namespace SyneLin.ConnectionPresenter
{
	public static class PresenterOperations
	{
		/// <summary>
		/// Default extension in model units, used when the beam has no stub.
		/// </summary>
		public const double AxisExtension = 0.2;

		private const double OffsetTolerance = 1.0E-06;
		private const double PositionTolerance = 1.0E-04;

		public static IPolyLine3D ExtendAxisPastFarEnd(IConnectedBeam beam, IPolyLine3D axis)
		{
			var outputAxis = new PolyLine3D(axis);

			if (outputAxis.Count == 0)
				return outputAxis;

			// The length of the stub's first reference segment sets the extension; without a stub
			// it is AxisExtension (0.2).
			double modelExtension = beam.Stub != null ? GeomOperation.GetLength(((beam.Stub as IConnectedBeam).ReferenceLine[0])) : PresenterOperations.AxisExtension;

			ISegment3D lastSegment = outputAxis[outputAxis.Count - 1];
			// The end moves outward along the last segment's unit direction. For example, a
			// segment from (0,0,0) to (1,0,0) with an extension of 0.2 ends at (1.2,0,0).
			lastSegment.EndPoint = GeomOperation.Add(lastSegment.EndPoint, Along(lastSegment) * modelExtension);

			// The start is extended too, unless the beam sits at either end of its reference line
			// (position 0 or 1 within 0.0001).
			if (!(beam.PositionOnRefLine.IsEqual(0.0, 0.0001) || beam.PositionOnRefLine.IsEqual(1.0, 0.0001)))
			{
				ISegment3D firstSegment = outputAxis[0];
				firstSegment.StartPoint = GeomOperation.Add(firstSegment.StartPoint, Along(firstSegment) * -modelExtension);
			}

			return outputAxis;
		}

		private static Vector3D Along(ISegment3D segment)
		{
			Vector3D vector3D = GeomOperation.Subtract(segment.EndPoint, segment.StartPoint);
			// Segments shorter than 1e-6 give a zero vector, so their ends stay where they are.
			return vector3D.Magnitude >= 1E-06 ? vector3D.Normalize : new Vector3D(0.0, 0.0, 0.0);
		}

		/// <summary>
		/// Builds a segment on the line through node, parallel to the direction from the first to
		/// the last point. It spans the projections of all points and always includes node, because
		/// the range starts at 0. It returns null for fewer than two points, for coincident first
		/// and last points, or when node lies on the points' line.
		/// </summary>
		public static ILineSegment3D JointReferenceAxis(IEnumerable<IPoint3D> axisPoints, IPoint3D node)
		{
			var points = axisPoints?.ToList() ?? new List<IPoint3D>();
			if (points.Count < 2)
				return null;
			Vector3D rawAxis = GeomOperation.Subtract(points[points.Count - 1], points[0]);
			if (rawAxis.Magnitude < 1E-06)
				return null;
			var axis = rawAxis.Normalize;

			var toNode = GeomOperation.Subtract(points[0], node);
			// Removes the along-axis part of toNode, leaving its perpendicular offset from the
			// axis.
			var offset = toNode - (axis * (toNode | axis));
			if (offset.Magnitude < 1E-06)
				return null;

			double paramMin = 0, paramMax = 0;
			foreach (var p in points)
			{
				// Signed projection of each point onto the axis, measured from node. For example,
				// projections of -0.3 and 0.5 give a segment from node - 0.3·axis to node +
				// 0.5·axis.
				double t = GeomOperation.Subtract(p, node) | axis;
				if (t < paramMin) paramMin = t;
				if (t > paramMax) paramMax = t;
			}

			return new LineSegment3D(
				GeomOperation.Add(node, axis * paramMin),
				GeomOperation.Add(node, axis * paramMax));
		}

		public static IList<IPolyLine3D> BeamModelReferenceLine(IConnectedBeam beam)
		{
			IList<IPolyLine3D> referenceLines = new List<IPolyLine3D>();
			double modelExtension = 0.15;

			// A beam at mid-position (0.5) is shown as two pieces: from the start to the point at
			// parameter 0.3, and from the point at 0.7 to the end, which leaves a gap around the
			// joint.
			if (beam.PositionOnRefLine.IsEqual(0.5, PositionTolerance))
			{
				IPolyLine3D firstPart = new PolyLine3D(beam.ReferenceLine);
				IPolyLine3D secondPart = new PolyLine3D(beam.ReferenceLine);
				IPoint3D firstPartEnd = GeomOperation.GetPointOnPolyLine(firstPart, 0.3);
				IPoint3D secondPartStart = GeomOperation.GetPointOnPolyLine(secondPart, 0.7);
				firstPart[firstPart.Count - 1].EndPoint = firstPartEnd;
				secondPart[0].StartPoint = secondPartStart;
				referenceLines.Add(firstPart);
				referenceLines.Add(secondPart);
			}
			else
			{
				// The stub's first reference segment length replaces the default 0.15 as the shift
				// distance.
				if (beam.Stub != null)
					modelExtension = GeomOperation.GetLength((beam.Stub as IConnectedBeam).ReferenceLine[0]);

				IPolyLine3D modelLine = new PolyLine3D(beam.ReferenceLine);
				referenceLines.Add(modelLine);

				// beam.LCS must be a Matrix44, otherwise lcs is null.
				var lcs = beam.LCS as Matrix44;
				IList<IPoint3D> points = GeomOperation.GetPolylinePoints(beam.ReferenceLine);

				// Below 0.5, the start point is moved to modelExtension along the beam's local X
				// axis, measured from the LCS origin.
				if (beam.PositionOnRefLine < 0.5)
				{
					IPoint3D startPoint = new Point3D(modelExtension, 0.0, 0.0);
					startPoint = lcs.TransformToGCS(startPoint);
					modelLine[0].StartPoint = startPoint;
				}
				else
				{
					// Otherwise, the last polyline point is shifted by the vector from the LCS
					// origin to -modelExtension on local X. For example, an extension of 0.15 with
					// local X along global X moves an end at (2,0,0) to (1.85,0,0).
					IPoint3D endPoint = new Point3D(-modelExtension, 0.0, 0.0);
					endPoint = lcs.TransformToGCS(endPoint);
					Vector3D shift = GeomOperation.Subtract(endPoint, lcs.Origin);
					endPoint = GeomOperation.Add(points[points.Count - 1], shift);
					modelLine[modelLine.Count - 1].EndPoint = endPoint;
				}
			}

			return referenceLines;
		}

		public static int GetQuadrant(IPoint3D pt)
		{
			// Only X and Z are checked, and zero counts as positive. So the origin falls in
			// quadrant 1 and (0,0,-1) falls in quadrant 4.
			bool positiveX = pt.X >= 0.0;
			bool positiveZ = pt.Z >= 0.0;

			if (positiveX && positiveZ)
				return 1;
			if (!positiveX && positiveZ)
				return 2;
			if (!positiveX && !positiveZ)
				return 3;
			return 4;
		}
	}
}
