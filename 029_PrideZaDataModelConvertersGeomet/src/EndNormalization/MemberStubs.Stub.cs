using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Converters.Geometric.EndNormalization
{
	public static partial class MemberStubs
	{
		/// <summary>
		/// Longest member that can be a stub [m]: a bracket or console, not a beam.
		/// </summary>
		public const double MaxStubLength = 1.0;

		/// <summary>
		/// A stub is short and held by the frame at one end only: that end meets another member at
		/// an angle or splices onto one, and the other end is free.
		/// </summary>
		private static bool IsStub(Member member, MemberSpatialIndex framing)
		{
			if (!TryGetAxis(member, out Point3D start, out Point3D end, out double length) || length > MaxStubLength)
				return false;

			return IsHeld(member, true, start, end, framing) != IsHeld(member, false, end, start, framing);
		}

		private static bool IsHeld(Member member, bool atStart, Point3D tip, Point3D other, MemberSpatialIndex framing)
		{
			if (TouchesAtAnAngle(member, atStart, framing))
				return true;

			Vector3D outward = Geometry3DMath.Subtract(tip, other);
			double magnitude = Geometry3DMath.Magnitude(outward);
			return magnitude > MinAxisLength
				&& SplicedOnto(member, tip, Geometry3DMath.Scale(outward, 1.0 / magnitude), framing) is not null;
		}
	}
}
