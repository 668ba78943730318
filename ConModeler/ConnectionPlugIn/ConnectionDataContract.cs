using System.Collections.Generic;
using SyneLin.Connections.Data;

namespace ConModeler.ConnectionPlugIn
{
	/// <summary>
	/// One connection as the connection modeler keeps it: its header, its members (by beam id), its stored
	/// commands (by operation id), its load effects and the internal forces they refer to (by id), and the clipping boxes of its pictures.
	/// </summary>
	public class ConnectionDataContract
	{
		public ConnectionHeaderData HeaderData { get; set; } = new ConnectionHeaderData();

		public Dictionary<int, BeamData> Beams { get; set; } = new Dictionary<int, BeamData>();

		public Dictionary<int, OpCommandData> OpCommands { get; set; } = new Dictionary<int, OpCommandData>();

		public Dictionary<int, LoadEffectData> Loads { get; set; } = new Dictionary<int, LoadEffectData>();

		public Dictionary<int, InternalForcesData> Forces { get; set; } = new Dictionary<int, InternalForcesData>();

		/// <summary>The clipping boxes of the connection's pictures (by id).</summary>
		public Dictionary<int, ClippingBoxData> ClippingBox { get; set; } = new Dictionary<int, ClippingBoxData>();
	}
}
