using System;
using CI.Geometry3D;

namespace PrideZa.BIM.Bcl
{
	/// <summary>The box a member's cross-section fills about its axis, in the member's local y and z.</summary>
	public sealed class SectionBounds
	{
		private SectionBounds(double minY, double minZ, double maxY, double maxZ)
		{
			MinY = minY;
			MinZ = minZ;
			MaxY = maxY;
			MaxZ = maxZ;
		}

		public double MinY { get; }

		public double MinZ { get; }

		public double MaxY { get; }

		public double MaxZ { get; }

		public double Width => MaxY - MinY;

		public double Height => MaxZ - MinZ;

		/// <summary>How far the section reaches from the axis at most: to its farthest corner.</summary>
		public double Radius =>
			Math.Sqrt(Math.Pow(Math.Max(Math.Abs(MinY), Math.Abs(MaxY)), 2) + Math.Pow(Math.Max(Math.Abs(MinZ), Math.Abs(MaxZ)), 2));

		/// <summary>The box between two opposite corners, in either order.</summary>
		public static SectionBounds FromCorners(double y1, double z1, double y2, double z2) =>
			new SectionBounds(Math.Min(y1, y2), Math.Min(z1, z2), Math.Max(y1, y2), Math.Max(z1, z2));
	}

	/// <summary>Where a plate's body lies against the plane it is drawn in.</summary>
	public static class PlateGeometry
	{
		/// <summary>
		/// The origin of the plate's middle plane. <paramref name="portioning"/> places the body against the
		/// drawing plane: 0 on its top side, -1 under it, -0.5 centred on it; the top is the side of the
		/// normal when <paramref name="topIsZPositive"/>, else the other side. A 20 thick plate with
		/// portioning 0 has its middle 10 above the drawing plane.
		/// </summary>
		public static IPoint3D PortionedOrigin(Point3D origin, Vector3D normal, double portioning, bool topIsZPositive, double thickness)
		{
			Vector3D top = topIsZPositive ? normal.Normalize : -normal.Normalize;
			Vector3D shift = top * ((0.5 + portioning) * thickness);
			return new Point3D(origin.X + shift.DirectionX, origin.Y + shift.DirectionY, origin.Z + shift.DirectionZ);
		}
	}
}
