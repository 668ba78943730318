using SyneLin.Connections.Data;

namespace SyneLin.Connections.Wrapper
{
	/// <summary>
	/// The parameters of a member of the connection (the member's Parameters): how its connected end bears on
	/// the other parts.
	/// </summary>
	public class CreateSegmentParamWrp
	{
		/// <summary>How the bearing member's end is supported.</summary>
		public BeamSupports SupportCode { get; set; }

		/// <summary>Where the member's forces act (its end, its bolts or weld, the node, a position).</summary>
		public ForcesIn ForceIn { get; set; }

		/// <summary>Where the forces act at the other (begin) end of a continuous member.</summary>
		public ForcesIn ForceIn2 { get; set; }

		/// <summary>The distance of the forces from the node along the member [m], for <see cref="ForcesIn.Position"/>.</summary>
		public double ForceAbsPosition { get; set; }

		/// <summary>The distance of the forces at the other end of a continuous member [m].</summary>
		public double ForceAbsPosition2 { get; set; }

		/// <summary>The unique id of the connected member whose face the weld carrying the forces lies on.</summary>
		public int ForcesInConnectedBeamIndex { get; set; }
	}
}
