using PrideZa.DataModel.Common.Geometry3D;
using System;
using System.Collections.Generic;

namespace PrideZa.DataModel.Converters.Geometric.Position
{
	/// <summary>
	///     Places a member's segments along its chord, for a source that records the member's offsets
	///     without giving every segment its own.
	/// </summary>
	public static class MemberPositionLayout
	{
		/// <summary>
		///     Gives each segment the eccentricities at its two ends, interpolated linearly between
		///     <paramref name="start" /> and <paramref name="end" /> by where each end lies along the
		///     chord from the member's first point to its last.
		/// </summary>
		public static IReadOnlyList<SegmentEccentricity> Distribute(Vector3D start, Vector3D end, IReadOnlyList<Segment3D> segments)
		{
			ArgumentNullException.ThrowIfNull(segments);
			// With no segments there is no chord to measure along, so the result is an empty list.
			if (segments.Count == 0)
			{
				return Array.Empty<SegmentEccentricity>();
			}

			// The chord spans the whole member. Each segment end is placed by its projection onto
			// it, so ends off the chord still get a station.
			Point3D memberStart = segments[0].StartPoint;
			Point3D memberEnd = segments[segments.Count - 1].EndPoint;
			var result = new List<SegmentEccentricity>(segments.Count);
			foreach (Segment3D segment in segments)
			{
				// Example: start (0,0,0), end (0,10,0), and an end at station 0.3 gets (0,3,0).
				Vector3D begin = EccentricityAt(start, end, StationOnChord(memberStart, memberEnd, segment.StartPoint));
				Vector3D stop = EccentricityAt(start, end, StationOnChord(memberStart, memberEnd, segment.EndPoint));
				result.Add(new SegmentEccentricity(begin, stop));
			}

			return result;
		}

		/// <summary>
		///     The eccentricity at the relative <paramref name="station" />, interpolated linearly
		///     between <paramref name="start" /> and <paramref name="end" />.
		/// </summary>
		public static Vector3D EccentricityAt(Vector3D start, Vector3D end, double station)
            => new(
                start.X + ((end.X - start.X) * station),
                start.Y + ((end.Y - start.Y) * station),
                start.Z + ((end.Z - start.Z) * station));

		/// <summary>
		///     Where along the chord this point projects, relative to the chord's length; 0 when it
		///     has no projection.
		/// </summary>
		private static double StationOnChord(Point3D chordStart, Point3D chordEnd, Point3D point)
        {
            LineProjectionResult? projection = LineProjection.ProjectOntoLine(point, chordStart, chordEnd, 1e-10);
            // Station 0 means a point with no projection takes the start eccentricity.
            return projection == null ? 0 : projection.Value.RelativePosition;
        }
    }
}
