using CI.Geometry3D;
using Media3D = System.Windows.Media.Media3D;

namespace SyneLin.Connections.Model
{
	/// <summary>
	/// Directions of a member with WPF Media3D types (Windows target only).
	/// </summary>
	public static class ConnectedBeamDirections
	{
		/// <summary>
		/// The line through the member's connection point along its reference line, directed toward the
		/// connection point: from the end of the reference line farther from the connection point.
		/// </summary>
		public static StraightLine GetToConnectionDir(this IConnectedBeam beam)
		{
			IPolyLine3D line = beam.ReferenceLine;
			Media3D.Point3D connection = GeomOperation.ToMediaPoint(beam.ConnectionPoint);
			Media3D.Point3D start = GeomOperation.ToMediaPoint(line[0].StartPoint);
			Media3D.Point3D end = GeomOperation.ToMediaPoint(line[line.Count - 1].EndPoint);
			Media3D.Point3D far = (start - connection).LengthSquared >= (end - connection).LengthSquared ? start : end;
			Media3D.Vector3D direction = connection - far;
			direction.Normalize();
			return new StraightLine(connection, direction);
		}
	}
}
