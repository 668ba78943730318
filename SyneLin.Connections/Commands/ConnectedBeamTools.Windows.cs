using CI.Geometry3D;
using SyneLin.Connections.Model;
using Media3D = System.Windows.Media.Media3D;

namespace SyneLin.Connections.Commands
{
	/// <summary>
	/// Member questions answered with WPF Media3D types (Windows target only).
	/// </summary>
	public static partial class ConnectedBeamTools
	{
		/// <summary>
		/// The plane across the member at the point of its reference line closest to <paramref name="point"/>:
		/// through that point, with the direction of the reference line's segment there as normal.
		/// </summary>
		public static Plane3D GetPlaneAtClosestPoint(IConnectedBeam member, Media3D.Point3D point)
		{
			Media3D.Point3D best = default;
			Media3D.Vector3D bestDirection = default;
			double bestDistance = double.MaxValue;
			foreach (ISegment3D segment in member.ReferenceLine.Segments)
			{
				Media3D.Point3D start = GeomOperation.ToMediaPoint(segment.StartPoint);
				Media3D.Point3D end = GeomOperation.ToMediaPoint(segment.EndPoint);
				Media3D.Vector3D direction = end - start;
				double lengthSquared = direction.LengthSquared;
				if (lengthSquared <= 0)
				{
					continue;
				}

				double t = Media3D.Vector3D.DotProduct(point - start, direction) / lengthSquared;
				t = t < 0 ? 0 : (t > 1 ? 1 : t);
				Media3D.Point3D candidate = start + (t * direction);
				double distance = (candidate - point).LengthSquared;
				if (distance < bestDistance)
				{
					bestDistance = distance;
					best = candidate;
					bestDirection = direction;
				}
			}

			return new Plane3D(best, bestDirection);
		}
	}
}
