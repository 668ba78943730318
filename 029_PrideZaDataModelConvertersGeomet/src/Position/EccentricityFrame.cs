using PrideZa.DataModel.Common.Enums;
using PrideZa.DataModel.Common.Geometry3D;

namespace PrideZa.DataModel.Converters.Geometric.Position
{
	/// <summary>
	///     Restates an eccentricity between the two frames a member segment's ends can speak in,
	///     keeping its components as given: a length stays the length it was measured as, and a turn
	///     keeps the angle, so carrying a vector does not read as changing it.
	/// </summary>
	public static class EccentricityFrame
	{
		//carrying a vector between axes is a rotation only; it must not renormalize it, or a
		//length measured in one frame would come back as a different one

		/// <summary>
		///     Converts an eccentricity between the global frame and the segment's local frame turned
		///     by <paramref name="rotationLcs" /> about its X axis. Returns it unchanged when both
		///     references are the same.
		/// </summary>
		public static Vector3D Convert(Vector3D eccentricity, EccentricityReference from, EccentricityReference to, LocalCoordinateSystem segmentLcs, double rotationLcs)
		{
			// With the same reference on both sides the vector comes back as given, and
			// rotationLcs is not applied.
			if (from == to)
			{
				return eccentricity;
			}

			// Both directions use the same frame turned about its X axis, so converting to local
			// and back returns the original vector.
			LocalCoordinateSystem turned = Geometry3DMath.RotateAroundX(segmentLcs, rotationLcs);
			return to == EccentricityReference.Global
				? Geometry3DMath.ToGlobal(turned, eccentricity)
				: Geometry3DMath.ToLocal(turned, eccentricity);
		}
	}
}
