using PrideZa.DataModel.Common.Enums;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.CrossSections.Services;
using PrideZa.DataModel.Source.CrossSections.Services;
using PrideZa.DataModel.Source.Physical.Entities;
using System;

namespace PrideZa.DataModel.Converters.Geometric.Position
{
	/// <summary>
	///     Where an added member goes: its far end, axes and length, and the offset from its
	///     centroid to its reference line in the section plane.
	/// </summary>
	public readonly record struct AddedMemberPlacement(PrideZa.DataModel.Common.Geometry3D.Point3D End, LocalCoordinateSystem Axes, double Length, Vector3D Eccentricity)
	{
		/// <summary>
		/// Serves both as the shortest chord worth turning onto and as the smallest sine treated as
		/// a real turn.
		/// </summary>
		private const double ParallelTolerance = 1e-12;

		/// <summary>
		///     Places the member at the eccentric end of its last segment, with axes turned onto the
		///     chord between its eccentric ends. The reference-line offset comes from
		///     <paramref name="resolvedShape" /> when given, otherwise from the source cross-section
		///     at the member's end.
		/// </summary>
		public static AddedMemberPlacement Of(PrideZa.DataModel.Source.Physical.Entities.Member member, Func<PrideZa.DataModel.Source.Physical.Entities.MemberSegment, SegmentPosition> positionOf, Shape resolvedShape = null)
		{
			System.ArgumentNullException.ThrowIfNull(member);
			System.ArgumentNullException.ThrowIfNull(positionOf);
			// The member must have at least one segment. With one segment, begin and end are that
			// same segment.
			MemberSegment begin = member.MemberSegments[0];
			MemberSegment end = member.MemberSegments[member.MemberSegments.Count - 1];
			SegmentPosition beginPosition = positionOf(begin);
			SegmentPosition endPosition = positionOf(end);

			// The chord runs between the offset ends, not the raw nodes, so the axes and length
			// follow the eccentric line.
			Point3D from = Moved(begin.Segment.StartPoint, InGlobal(beginPosition.BeginEccentricity, beginPosition.EccentricityReference, begin.Lcs, member.RotationLcs));
			Point3D to = Moved(end.Segment.EndPoint, InGlobal(endPosition.EndEccentricity, endPosition.EccentricityReference, end.Lcs, member.RotationLcs));

			Vector3D chord = Geometry3DMath.Subtract(to, from);
			double length = Geometry3DMath.Magnitude(chord);

			// Ends that coincide give no direction, so the normalized source axes are kept as they
			// are.
			LocalCoordinateSystem axes = length > ParallelTolerance
				? TurnedOnto(Normalized(begin.Lcs), Geometry3DMath.Scale(chord, 1 / length))
				: Normalized(begin.Lcs);

			(double horizontal, double vertical) = resolvedShape != null
				? PrideZa.DataModel.CrossSections.Services.AddedMemberReferenceAnchor.CentroidToReferenceLine(resolvedShape, endPosition.InsertionPoint, member.MirrorY)
				: SourceAddedMemberReferenceAnchor.CombineWithEccentricity(end.EndCrossSection, endPosition.InsertionPoint, member.MirrorY, 0, 0);

			// X is zero, so the reference-line offset lies only in the section plane: horizontal
			// on Y, vertical on Z.
			return new AddedMemberPlacement(to, axes, length, new Vector3D(0, horizontal, vertical));
		}

		/// <summary>
		///     Carries an eccentricity into global coordinates. Its components are never normalized, so
		///     the segment's axes cannot express a length the vector does not already have.
		/// </summary>
		private static Vector3D InGlobal(Vector3D eccentricity, EccentricityReference reference, LocalCoordinateSystem lcs, double rotationLcs)
			=> EccentricityFrame.Convert(eccentricity, reference, EccentricityReference.Global, Normalized(lcs), rotationLcs);

		private static Point3D Moved(Point3D point, Vector3D by)
            => new(point.X + by.X, point.Y + by.Y, point.Z + by.Z);

		/// <summary>
		///     Rotates the frame so its X axis runs along <paramref name="direction" />, turning its Y
		///     and Z axes by the same rotation.
		///     Returns the frame unchanged when the two are already parallel.
		/// </summary>
		private static LocalCoordinateSystem TurnedOnto(LocalCoordinateSystem axes, Vector3D direction)
		{
			// For unit vectors, the cross product's length is the sine of the angle between them,
			// and its direction is the axis to turn about.
			Vector3D turningAxis = Geometry3DMath.Cross(axes.XAxis, direction);
			double sine = Geometry3DMath.Magnitude(turningAxis);
			if (sine <= ParallelTolerance)
			{
				return axes;
			}

			double cosine = Geometry3DMath.Dot(axes.XAxis, direction);
			Vector3D axis = Geometry3DMath.Scale(turningAxis, 1 / sine);
			// X takes the direction itself rather than a rotated copy, so it lies exactly on the
			// chord.
			return axes with { XAxis = direction, YAxis = Rotated(axes.YAxis, axis, cosine, sine), ZAxis = Rotated(axes.ZAxis, axis, cosine, sine) };
		}

		/// <summary>
		/// Rotates v about the unit axis k. Example: v (0,1,0), k (0,0,1), cos 0, sin 1 gives
		/// (-1,0,0).
		/// </summary>
		private static Vector3D Rotated(Vector3D v, Vector3D k, double cos, double sin)
		{
			Vector3D cross = Geometry3DMath.Cross(k, v);
			double along = Geometry3DMath.Dot(k, v);
			return new Vector3D(
				(v.X * cos) + (cross.X * sin) + (k.X * along * (1 - cos)),
				(v.Y * cos) + (cross.Y * sin) + (k.Y * along * (1 - cos)),
				(v.Z * cos) + (cross.Z * sin) + (k.Z * along * (1 - cos)));
		}

		//renormalizing keeps small drift in the source axes from stretching the vectors carried through them
		private static LocalCoordinateSystem Normalized(LocalCoordinateSystem lcs)
			=> lcs with { XAxis = Unit(lcs.XAxis), YAxis = Unit(lcs.YAxis), ZAxis = Unit(lcs.ZAxis) };

		private static Vector3D Unit(Vector3D v)
			=> Geometry3DMath.Scale(v, 1 / Geometry3DMath.Magnitude(v));
	}
}
