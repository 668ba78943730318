using System;
using System.Collections.Generic;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.CrossSections.Services;
using PrideZa.DataModel.Source.CrossSections;
using PrideZa.DataModel.Source.Physical.Entities;
using PrideZa.DataModel.Converters.Geometric.EndNormalization;
using PrideZa.DataModel.Converters.Geometric.Position;

namespace PrideZa.DataModel.Converters.Geometric.EndNormalization
{
	/// <summary>
	/// Detects <b>stub members</b>: short members that hang off the frame rather than being
	/// a frame member themselves.
	/// </summary>
	/// <remarks>
	/// Only framing members whose role is not decided are judged. A member whose role was
	/// decided explicitly is never classified as a stub.
	/// </remarks>
	public static partial class MemberStubs
	{
		/// <summary>
		/// A free end within this distance of another member counts as a splice joint.
		/// </summary>
		public const double SpliceGap = 0.1;

		/// <summary>An axis shorter than this has no reliable direction.</summary>
		private const double MinAxisLength = 1e-9;

		/// <summary>
		/// The ids of the members that are stubs, judged against the given members.
		/// </summary>
		internal static IReadOnlySet<Guid> Find(
			IReadOnlyCollection<Member> members,
			Func<int, ConnectedElementRole?>? decidedRoleOf = null,
			SegmentPositions? positions = null)
		{
			// A null or empty collection yields an empty set; the pattern rejects both.
			var stubs = new HashSet<Guid>();
			if (members is not { Count: > 0 })
				return stubs;

			// Role resolution is the converter's business; this class never re-derives
			// that a member is a column or a beam.
			var framing = new List<Member>(members.Count);
			foreach (var member in members)
			{
				if (DecidedMemberRoles.IsFraming(member, decidedRoleOf))
					framing.Add(member);
			}

			// Built once over all framing members.
			var spatial = MemberSpatialIndex.Of(framing, positions);

			// Members with a decided role stay in the spatial index so they can still be hosts,
			// but they are never judged themselves.
			foreach (var member in framing)
			{
				if (DecidedMemberRoles.Of(member, decidedRoleOf).HasValue)
					continue;

				if (IsStub(member, spatial))
					stubs.Add(member.Id);
			}

			return stubs;
		}

		/// <summary>
		/// Whether some member of the frame touches the member at the given end.
		/// </summary>
		private static bool TouchesAtAnAngle(Member member, bool atStart, MemberSpatialIndex framing)
			=> MemberEndCandidates.Collect(member, atStart, framing, 0.03).Count > 0;

		/// <summary>
		/// The member, and the end of its axis, that lies within <see cref="SpliceGap"/> of the
		/// tip and whose axis continues from there in the outward direction.
		/// </summary>
		internal static (Member Host, Point3D Point)? SplicedOnto(
			Member member,
			Point3D tip,
			Vector3D outward,
			MemberSpatialIndex framing)
		{
			// 10° from the outward direction at most.
			double cosine = Math.Cos(10.0 * Math.PI / 180.0);
			// The bounds only narrow the search. Each host axis end is still measured against
			// SpliceGap below.
			foreach (var (host, hostAxisOrNull, _) in framing.Near(
				MemberSpatialIndex.Bounds.Around(tip, SpliceGap)))
			{
				// A member never splices onto itself, and a host without an axis has no end to
				// anchor to.
				if (host.Id == member.Id || hostAxisOrNull is not { } hostAxis)
					continue;

				// Each host end is tried as the anchor near the tip, and the opposite end gives
				// the direction the host runs.
				foreach (var (anchor, free) in new[]
				{
					(hostAxis.StartPoint, hostAxis.EndPoint),
					(hostAxis.EndPoint, hostAxis.StartPoint),
				})
				{
					if (Geometry3DMath.Distance(anchor, tip) > SpliceGap)
						continue;

					// The axis runs from the anchor to the far end and must lie within 10° of
					// outward (cos 10° ≈ 0.985). The test divides by this length only, so outward
					// is taken as unit length.
					var axis = Geometry3DMath.Subtract(free, anchor);
					double length = Geometry3DMath.Magnitude(axis);
					// Skips near-zero axes, which would make the cosine divide by almost nothing.
					if (length < MinAxisLength)
						continue;

					// Continuation, not an L: the member must run the same way the stub runs.
					if (Geometry3DMath.Dot(axis, outward) / length <= cosine)
						continue;

					// The first qualifying end wins. The host's own end point is returned, not the
					// tip.
					return (host, anchor);
				}
			}

			return null;
		}

		/// <summary>The member's centre line, and the summed length of all its segments.</summary>
		private static bool TryGetAxis(Member member, out Point3D start, out Point3D end, out double length)
		{
			// The outs are set before the early return so a false result still leaves them
			// defined.
			start = default;
			end = default;
			length = 0.0;

			if (!MemberEndNormalizer.TryGetAxis(member, out var axis))
				return false;

			start = axis.StartPoint;
			end = axis.EndPoint;

			// The length sums the segments, not the start-to-end chord. Segments of 3 and 4 at a
			// right angle give 7, while the ends are 5 apart.
			foreach (var segment in member.MemberSegments)
			{
				length += Geometry3DMath.Distance(
					segment.Segment.StartPoint,
					segment.Segment.EndPoint);
			}

			return true;
		}
	}
}
