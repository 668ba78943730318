using CI.Geometry3D;
using CI.StructModel.Libraries.Material;

namespace SyneLin.Connections.Model
{
	/// <summary>A plate of the connection: a separate plate or a plate of a member.</summary>
	public interface IPlate : IWeldable
	{
		/// <summary>The outline and openings in global coordinates after all cuts.</summary>
		IRegion3D Geometry { get; }

		/// <summary>The outline and openings in global coordinates as the operation made the plate, before cuts.</summary>
		IRegion3D OriginalGeometry { get; }

		/// <summary>The plate's coordinate system: X and Y in the plate's middle plane, Z across the thickness.</summary>
		IMatrix44 LCS { get; }

		IMaterial Material { get; }

		ConnectionPartType PartType { get; }

		/// <summary>The member or compound part the plate belongs to, or null for a separate plate.</summary>
		ICompoundConnectionPart Assembly { get; }

		/// <summary>
		/// The middle plane of the plate in global coordinates, as the geometry library's plane type
		/// (callers cast it to the plane class they draw with).
		/// </summary>
		object CenterPlane { get; }

		/// <summary>The box around the plate in its LCS.</summary>
		BoundingBox3D GetBoundingBox();

		/// <summary>True for a plate that cuts material away (a negative volume).</summary>
		bool IsNegative();

		/// <summary>The part type name with the sequence number of the plate among its member's plates.</summary>
		string GetPartTypeNameWithSequence();

		/// <summary>The position of the connector where it crosses the given plane of the plate, in global coordinates.</summary>
		IPoint3D GetConnectorPosInGCS(PlatePlaneType planeType, IConnector connector);
	}
}
