using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.CrossSections.Services;
using PrideZa.DataModel.Source.CrossSections;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.Source.Physical.Entities;
using PrideZa.DataModel.Converters.Geometric.Position;

namespace PrideZa.DataModel.Converters.Geometric.EndNormalization
{
	/// <summary>
	/// Swept volumes and centroid axes of member segments.
	/// </summary>
	/// <remarks>
	/// A thin adapter over <see cref="MemberVolumeGeometry"/>: it takes the shape of the
	/// segment's source cross-section and its placement, and leaves the geometry there.
	/// </remarks>
	public static class MemberSweptVolume
	{
		/// <summary>
		/// The unified swept volume of the segment, placed by its own position and its LCS as it stands.
		/// </summary>
		public static bool TryBuildSegment(MemberSegment segment, out OrientedBox box)
			=> TryBuildSegment(segment, SegmentPosition.Of(segment), 0.0, out box);

		/// <summary>The unified swept volume of the segment, placed by <paramref name="position"/>.</summary>
		/// <param name="rotationLcs">Rotation about the segment's local <c>X</c>, applied to its LCS before the
		/// volume is built.</param>
		public static bool TryBuildSegment(
			MemberSegment segment,
			SegmentPosition position,
			double rotationLcs,
			out OrientedBox box)
		{
			// The volume is swept from the start cross-section's shape only. A rotation of 0
			// leaves the LCS as it stands.
			return MemberVolumeGeometry.TrySweptVolume(
				segment.Segment.StartPoint,
				segment.Segment.EndPoint,
				Geometry3DMath.RotateAroundX(segment.Lcs, rotationLcs),
				position.BeginEccentricity,
				position.EndEccentricity,
				position.EccentricityReference,
				ShapeOf(segment.StartCrossSection),
				position.InsertionPoint,
				out box);
		}

		/// <summary>The two ends of the segment's <i>centroid</i> line.</summary>
		internal static (Point3D Begin, Point3D End) CentroidAxis(MemberSegment segment)
			=> MemberCentroidAxisProjection.CentroidLineEndpoints(
				segment.Segment.StartPoint,
				segment.Segment.EndPoint,
				segment.Lcs,
				segment.EccentricityBegin,
				segment.EccentricityEnd,
				segment.EccentricityReference,
				ShapeOf(segment.StartCrossSection),
				segment.InsertionPoint);

		public static bool TryGetEnvelope(PrideZa.DataModel.Source.CrossSections.CrossSection crossSection, out SectionEnvelope envelope)
			=> MemberVolumeGeometry.TryGetEnvelope(ShapeOf(crossSection), out envelope);

		/// <summary>
		/// The geometric shape of a single-material source cross-section, or <c>null</c> when there is none.
		/// </summary>
		private static Shape? ShapeOf(PrideZa.DataModel.Source.CrossSections.CrossSection crossSection)
		{
			// A section that is not single-material, or whose shape is not a Shape, gives null.
			return (crossSection as SingleMaterialCrossSection)?.Shape as Shape;
		}
	}
}
