using System.Collections.Generic;

namespace PrideZa.TeklaStructures.PhysicalReader
{
	/// <summary>
	/// How an atomic weld's own geometry becomes its straight run lines, at full
	/// precision.
	/// </summary>
	internal static class WeldLineSegments
	{
		/// <summary>
		/// Pairs of weld polygon corners closer than this are one corner.
		/// </summary>
		private const double MinLength = 1e-6;

		/// <summary>
		/// The atomic weld's centre line where it is a straight line.
		/// </summary>
		internal static WeldSegment Straight(WeldVector origin, WeldVector axisX)
		{
			// An axisX of length 200 gives ends 100 mm either side of the origin.
			var half = axisX * 0.5;
			return new WeldSegment(origin - half, origin + half);
		}

		/// <summary>
		/// The straight runs between a weld polygon's corners, carried from the
		/// polygon's local coordinates by the given origin and axes.
		/// </summary>
		internal static IReadOnlyList<WeldSegment> FromPolygon(
			WeldVector origin, WeldVector axisX, WeldVector axisY, IReadOnlyList<WeldVector> localPoints)
		{
			var x = axisX.Unit();
			var y = axisY.Unit();
			// Z completes a right-handed frame from x and y.
			var z = WeldVector.Cross(x, y);

			var segments = new List<WeldSegment>();
			WeldVector? previous = null;
			foreach (var local in localPoints)
			{
				var corner = origin + x * local.X + y * local.Y + z * local.Z;
				// A corner within 1e-6 of the previous one adds no run, but it still becomes the
				// previous corner. No run closes the polygon back to its first corner.
				if (previous is { } p && (corner - p).Length > MinLength)
				{
					segments.Add(new WeldSegment(p, corner));
				}

				previous = corner;
			}

			return segments;
		}
	}
}
