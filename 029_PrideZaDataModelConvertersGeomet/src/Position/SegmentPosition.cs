using PrideZa.DataModel.Common.Enums;
using PrideZa.DataModel.Common.Geometry3D;

namespace PrideZa.DataModel.Converters.Geometric.Position
{
	/// <summary>
	///     What a member segment's two ends say about where the segment runs: the two eccentricities
	///     and the reference frame both are measured in.
	/// </summary>
	public readonly record struct SegmentPosition(InsertionPoints InsertionPoint, EccentricityReference EccentricityReference, Vector3D BeginEccentricity, Vector3D EndEccentricity)
	{
		/// <summary>
		///     The position the source records on the segment itself.
		/// </summary>
		public static SegmentPosition Of(PrideZa.DataModel.Source.Physical.Entities.MemberSegment segment)
            => new(segment.InsertionPoint, segment.EccentricityReference, segment.EccentricityBegin, segment.EccentricityEnd);
	}
}
