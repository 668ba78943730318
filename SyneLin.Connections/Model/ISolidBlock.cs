using CI.Geometry3D;

namespace SyneLin.Connections.Model
{
	/// <summary>A solid block of a connection (e.g. a concrete block): its base region extruded along its LCS z axis.</summary>
	public interface ISolidBlock : IConnectionPart
	{
		IRegion3D Geometry { get; }

		IMatrix44 LCS { get; }

		/// <summary>The extrusion length along the LCS z axis [m].</summary>
		double Height { get; }
	}
}
