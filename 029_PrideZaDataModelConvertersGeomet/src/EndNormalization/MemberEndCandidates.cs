/*
 * Finds the other members whose bodies a member end runs into. Collect builds an oriented
 * detection box at the chosen end from the end section's envelope and the reach, then asks a
 * spatial index for members near that box. Each segment of those members must intersect the box,
 * lie at least 10 degrees off the end direction, and measure at least half the member's own
 * section height across in one transverse direction. For each member, only the surviving segment
 * whose centre is nearest the end point is kept. When no box can be built, the result is an empty
 * list.
 */
using System;
using System.Collections.Generic;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.CrossSections.Services;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Converters.Geometric.EndNormalization;

/// <summary>
/// Enumerates bodies a member end may pass through when it is offset.
/// </summary>
public static class MemberEndCandidates
{
	/// <summary>
	/// Segment axes within this many degrees of the end direction count as parallel and are
	/// skipped.
	/// </summary>
	public const double DefaultMinAngleDegrees = 10.0;
	/// <summary>
	/// Relative to the member's own section height.
	/// </summary>
	public const double DefaultMinRelativeSize = 0.5;
	/// <summary>
	/// Extra transverse margin of the detection box.
	/// </summary>
	public const double DefaultTransverseExtension = 0.03;
	private const double MinAxisLength = 1e-9;

	public static IReadOnlyList<Candidate> Collect(
		Member member,
		bool atStart,
		IReadOnlyCollection<Member> others,
		double reach,
		Position.SegmentPositions? positions = null)
	{
		// This overload builds a fresh spatial index from others and the positions on every call.
		return Collect(member, atStart, MemberSpatialIndex.Of(others, positions), reach);
	}

	internal static IReadOnlyList<Candidate> Collect(
		Member member,
		bool atStart,
		MemberSpatialIndex others,
		double reach)
	{
		var candidates = new List<Candidate>();
		// A missing segment, envelope or axis, or a failed box, returns the empty list, never
		// null.
		if (!TryBuildDetectionBox(
			member, atStart, reach,
			out var box, out var endPoint, out var endDirection, out double ownHeight))
		{
			return candidates;
		}

		// For example, an own height of 0.3 gives a minimum cross size of 0.15, and cos(10°) is
		// about 0.985.
		double minCrossSize = ownHeight * DefaultMinRelativeSize;
		double minAngleCos = Math.Cos(DefaultMinAngleDegrees * (Math.PI / 180.0));

		foreach (var (other, otherAxis, otherSegments) in others.Near(MemberSpatialIndex.Bounds.Of(in box)))
		{
			// The member itself may come back from the index and is never its own candidate.
			if (other.Id == member.Id)
			{
				continue;
			}

			OrientedBox? best = null;
			MemberSegment? bestSegment = null;
			double bestCenterDistance = double.MaxValue;
			foreach (var (otherSegment, segmentBox) in otherSegments)
			{
				var otherBox = segmentBox;
				// The box is copied because Intersects takes it by reference.
				if (!box.Intersects(ref otherBox))
				{
					continue;
				}

				// Skip bodies nearly parallel to the end direction.
				if (Math.Abs(Geometry3DMath.Dot(endDirection, otherBox.AxisU)) > minAngleCos)
				{
					continue;
				}

				// Only a body of real size across the end counts as a body to pass through.
				double crossV = otherBox.HalfV * 2.0;
				double crossW = otherBox.HalfW * 2.0;
				// A segment is kept when either width reaches the minimum; for example, 0.1 by 0.2
				// against 0.15 passes.
				if (crossV < minCrossSize && crossW < minCrossSize)
				{
					continue;
				}

				// Keep the segment whose centre is nearest the end point.
				double distance = Geometry3DMath.Distance(endPoint, otherBox.Center);
				// The comparison is strict, so on a tie the earlier segment stays.
				if (distance < bestCenterDistance)
				{
					bestCenterDistance = distance;
					best = otherBox;
					bestSegment = otherSegment;
				}
			}

			if (best.HasValue && bestSegment != null)
			{
				candidates.Add(new Candidate(other, bestSegment, best.Value));
			}
		}

		return candidates;
	}

	/// <summary>
	/// Box at the member end, built from the envelope of its end section.
	/// </summary>
	private static bool TryBuildDetectionBox(
		Member member,
		bool atStart,
		double reach,
		out OrientedBox box,
		out Point3D endPoint,
		out Vector3D endDirection,
		out double ownHeight)
	{
		box = default;
		endPoint = default;
		endDirection = default;
		ownHeight = 0.0;

		var segments = member.MemberSegments;
		if (segments.Count == 0)
		{
			return false;
		}

		// The start uses the first segment and the end uses the last one.
		var endSegment = atStart ? segments[0] : segments[segments.Count - 1];

		if (!MemberSweptVolume.TryGetEnvelope(atStart ? endSegment.StartCrossSection : endSegment.EndCrossSection, out var envelope))
		{
			return false;
		}

		ownHeight = envelope.Height;

		var axis = endSegment.Segment;
		var inner = atStart ? axis.EndPoint : axis.StartPoint;
		var end = atStart ? axis.StartPoint : axis.EndPoint;

		// The vector runs from the segment's inner point to the member end, so endDirection points
		// out of the member.
		var raw = new Vector3D(end.X - inner.X, end.Y - inner.Y, end.Z - inner.Z);
		double length = Math.Sqrt(Geometry3DMath.Dot(raw, raw));
		// A zero-length segment has no direction and gives no box.
		if (length < MinAxisLength)
		{
			return false;
		}

		endPoint = end;
		endDirection = new Vector3D(raw.X / length, raw.Y / length, raw.Z / length);

		// The box orientation comes from the segment's Lcs combined with the member's RotationLcs
		// through RotateAroundX.
		var cut = Geometry3DMath.RotateAroundX(endSegment.Lcs, member.RotationLcs);
		// The outputs are already set when TryEndBox runs, so on its failure only the return value
		// marks the box as unusable.
		return MemberVolumeGeometry.TryEndBox(
			end, endDirection, cut, ref envelope, reach, DefaultTransverseExtension, ref box);
	}

	/// <summary>
	/// A body near the member end: the other member, its nearest segment and that segment's volume.
	/// </summary>
	public readonly record struct Candidate(Member Member, MemberSegment Segment, OrientedBox Volume);
}
