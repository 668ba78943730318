using SyneLin.Connections.Model;

namespace PrideZa.ConnectionCheck.Detailing
{
	/// <summary>
	/// The limits of a code's detailing rules for the parts of a connection, in metres: the least
	/// spacing and edge distance of bolts and anchors and the least throat of a fillet weld.
	/// </summary>
	public interface IDetailingConstraints
	{
		/// <summary>The least distance between the centres of two bolts (or anchors in their plates).</summary>
		double GetMinimumBoltSpacing(IConnector connector);

		/// <summary>The least distance from a bolt's centre to the edge of a plate it passes through.</summary>
		double GetMinimumBoltEdgeDistance(IConnector connector);

		/// <summary>The least distance between the centres of two anchors in the concrete.</summary>
		double GetMinimumAnchorSpacing(IConnector anchor);

		/// <summary>The least distance from an anchor's centre to an edge of the concrete block.</summary>
		double GetMinimumAnchorEdgeDistance(IConnector anchor);

		/// <summary>The least throat of a fillet weld joining the weld's parts.</summary>
		double GetMinimumFilletWeldThroat(IOpenWeld weld);
	}
}
