using System.Collections.Generic;
using SyneLin.Connections.Model;

namespace ConModeler.ConnectionPlugIn
{
	// BeamData, the stored data of one member, is in OpCommandData.cs (a member is a stored command).

	/// <summary>The stored data of a connection: its members, load cases and clipping boxes, by id.</summary>
	public class ConnectionDataWs
	{
		public Dictionary<int, BeamData> Beams { get; } = new Dictionary<int, BeamData>();

		public Dictionary<int, ConnectionCalcCase> Loads { get; } = new Dictionary<int, ConnectionCalcCase>();

		public Dictionary<int, ClippingBoxData> ClippingBox { get; } = new Dictionary<int, ClippingBoxData>();
	}

	/// <summary>The operations of a connection and the connection model they make.</summary>
	public interface IConnectionOperations
	{
		IConnectionModel ConnectionModel { get; }
	}
}
