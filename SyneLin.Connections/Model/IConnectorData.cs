using System.Collections.Generic;
using CI.Geometry3D;

namespace SyneLin.Connections.Model
{
	/// <summary>The connector grids of a connection as the checks take them.</summary>
	public interface IConnectorData
	{
		/// <summary>Bolt and pin grids.</summary>
		IEnumerable<IOpenConnectorGrid> Grids { get; }

		IEnumerable<IOpenAnchorGrid> AnchorGrids { get; }

		/// <summary>The LCS of each connector (x along its axis) by connector unique id.</summary>
		IDictionary<int, IMatrix44> BoltsLCS { get; }

		/// <summary>Unique ids of the connectors the analysis found in bending (bolts bearing over a gap).</summary>
		ICollection<int> ConnectorsInBending { get; }

		/// <summary>Unique ids of the filler (packing) plates.</summary>
		IList<int> FillerPlates { get; }
	}
}
