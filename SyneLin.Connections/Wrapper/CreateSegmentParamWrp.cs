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
	}
}
