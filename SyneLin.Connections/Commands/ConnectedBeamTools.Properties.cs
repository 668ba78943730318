using SyneLin.Connections.Model;
using SyneLin.Connections.Wrapper;

namespace SyneLin.Connections.Commands
{
	public static partial class ConnectedBeamTools
	{
		/// <summary>The member's parameters, or null when the member has none.</summary>
		public static CreateSegmentParamWrp GetBeamProperties(this IConnectedBeam beam) => ((IConnectionPart)beam).Parameters as CreateSegmentParamWrp;
	}
}
