using CI.Geometry3D;

namespace SyneLin.Connections.Commands
{
	/// <summary>
	/// Geometry helpers of the connection commands.
	/// </summary>
	public static partial class GeometryTools
	{
		/// <summary>The angle between the two vectors, in radians (0 to π).</summary>
		public static double GetAngleBetweenVectors(Vector3D first, Vector3D second) => GeomOperation.GetAngle(first, second);
	}
}
