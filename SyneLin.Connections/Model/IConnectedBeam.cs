using System.Collections.Generic;
using CI.Geometry3D;
using CI.StructModel.Libraries.CrossSection;

namespace SyneLin.Connections.Model
{
	/// <summary>
	/// A member of the connection. Its plates are the plates of its cross-section; its reference
	/// line runs along the member axis and the connection point lies on it at
	/// <see cref="PositionOnRefLine"/>.
	/// </summary>
	public interface IConnectedBeam : ICompoundConnectionPart
	{
		BeamType BeamType { get; }

		ICrossSection CrossSection { get; }

		/// <summary>The member axis in global coordinates.</summary>
		IPolyLine3D ReferenceLine { get; }

		/// <summary>Relative position (0 to 1) of the connection point on the reference line.</summary>
		double PositionOnRefLine { get; }

		/// <summary>The connection point in global coordinates.</summary>
		IPoint3D ConnectionPoint { get; }

		/// <summary>The box around the member's plates in its LCS.</summary>
		ICircumscribedBox BoundingBoxInLcs { get; }

		/// <summary>The member carries the others (a bearing member).</summary>
		bool IsBearingMember { get; }

		/// <summary>The supports of the member's free end.</summary>
		BeamSegmentEndFlags StaticBehavior { get; }

		/// <summary>The stub made for the member (a short member), or null.</summary>
		ICompoundConnectionPart Stub { get; }

		/// <summary>Distance from the connection point to the pin where bolts or welds carry the forces.</summary>
		double CalculatedPinPosition { get; }

		/// <summary>The supported edges of the member (where it is supported along its length); null when it has none.</summary>
		IList<SupportedEdge> SupportedEdges { get; }

		/// <summary>Relative position of the point the end forces act in, at the begin or the end of the member.</summary>
		double SideForcesDistance(bool isBegin);

		/// <summary>Id of the cleat operation the member was made from, or 0 for other members.</summary>
		int GetCleatSourceOperationId();
	}
}
