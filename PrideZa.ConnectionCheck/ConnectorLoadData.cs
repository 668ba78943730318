using System.Collections.Generic;
using CI.Geometry3D;
using SyneLin.Connections.Model;

namespace PrideZa.ConnectionCheck
{
	/// <summary>
	/// What the analysis hands the connector checks, by load case id: the load cases themselves
	/// (id and name), the connectors' internal forces, the bolt bearing geometry, the contact stress
	/// under each base plate (by concrete block id) and the base plates' shear (by concrete block id).
	/// </summary>
	public class ConnectorLoadData
	{
		public ConnectorLoadData()
		{
			LoadCases = new Dictionary<int, string>();
			BoltInternalForcesLoadCases = new Dictionary<int, BoltInternalForces>();
			BearingGeometryDataByLoadCaseID = new Dictionary<int, BearingGeometryData>();
			ConcreteBlocksStressDataLoadCases = new Dictionary<int, IDictionary<int, ConcreteBlockStressData>>();
			BasePlateShearDataLoadCases = new Dictionary<int, IDictionary<int, Vector3D>>();
		}

		/// <summary>Load case names by load case id.</summary>
		public IDictionary<int, string> LoadCases { get; set; }

		public IDictionary<int, BoltInternalForces> BoltInternalForcesLoadCases { get; set; }

		public IDictionary<int, BearingGeometryData> BearingGeometryDataByLoadCaseID { get; set; }

		/// <summary>Contact stress data by load case id, then by concrete block unique id.</summary>
		public IDictionary<int, IDictionary<int, ConcreteBlockStressData>> ConcreteBlocksStressDataLoadCases { get; set; }

		/// <summary>
		/// The shear force of the base plate on each concrete block (in the base plate's LCS), by load
		/// case id, then by concrete block unique id.
		/// </summary>
		public IDictionary<int, IDictionary<int, Vector3D>> BasePlateShearDataLoadCases { get; set; }
	}

	/// <summary>
	/// The geometry of the bolts bearing on their plates in one load case: for each connector (by
	/// unique id) one entry per connected plate, in the order of the plates along the connector.
	/// </summary>
	public class BearingGeometryData
	{
		public BearingGeometryData()
		{
			BoltsBearingGeometry = new Dictionary<int, IList<BoltBearingGeometry>>();
		}

		public IDictionary<int, IList<BoltBearingGeometry>> BoltsBearingGeometry { get; set; }
	}

	/// <summary>
	/// The distances of one bolt in one plate, measured from the bolt's centre in the direction of the
	/// force the plate bears on it (e1, p1) and across it (e2, p2).
	/// </summary>
	public class BoltBearingGeometry
	{
		public IOpenPlate RelatedPlate { get; set; }

		/// <summary>Distance to the plate's edge in the force direction, e1.</summary>
		public double BoltEdgeDist_e1 { get; set; }

		/// <summary>Distance to the next bolt in the force direction, p1 (infinite without one).</summary>
		public double BoltInterDist_p1 { get; set; }

		/// <summary>Distance to the plate's edge across the force, e2.</summary>
		public double BoltEdgeDist_e2 { get; set; }

		/// <summary>Distance to the next bolt across the force, p2 (infinite without one).</summary>
		public double BoltInterDist_p2 { get; set; }

		/// <summary>Diameter of the bolt hole in the plate, d0.</summary>
		public double HoleDiameter { get; set; }
	}
}
