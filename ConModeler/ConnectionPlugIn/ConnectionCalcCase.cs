using System.Collections.Generic;
using SyneLin.Connections.Data;

namespace ConModeler.ConnectionPlugIn
{
	/// <summary>A load case of the connection: the forces on the ends of its members.</summary>
	public class ConnectionCalcCase
	{
		public int Id { get; set; }

		public string Name { get; set; }

		public List<InternalForceOnSegmentData> ForcesOnSegments { get; set; } = new List<InternalForceOnSegmentData>();
	}
}
