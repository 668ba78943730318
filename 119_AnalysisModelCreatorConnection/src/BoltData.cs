using System.Collections.Generic;
using SyneLin.Connections.Model;

namespace AnalysisModelCreatorConnection
{
	/// <summary>
	/// One bolt or anchor of a connector grid as the analysis-model creator hands it to the code
	/// bridges: its strengths and areas (Pa, m, m²), its hole and the plates around it.
	/// </summary>
	public class BoltData
	{
		/// <summary>The connector this data describes.</summary>
		public IConnector Connector { get; set; }

		/// <summary>Every connector of the connection, by unique id.</summary>
		public IDictionary<int, IConnector> AllConnectors { get; set; } = new Dictionary<int, IConnector>();

		/// <summary>The plates each connector passes through, by the connector's unique id.</summary>
		public IDictionary<int, IList<IOpenConnectorGridPart>> AllConnectedPlatesConnector { get; set; } = new Dictionary<int, IList<IOpenConnectorGridPart>>();

		/// <summary>Unique ids of the connected plates that are filler (packing) plates.</summary>
		public IList<int> FillerPlatesIDs { get; set; } = new List<int>();

		/// <summary>Name of the bolt grade, e.g. "8.8" or "A325".</summary>
		public string GradeName { get; set; }

		/// <summary>Nominal diameter d.</summary>
		public double Diameter { get; set; }

		/// <summary>Diameter of the hole d0.</summary>
		public double BoreHole { get; set; }

		/// <summary>Yield strength of the bolt material fyb.</summary>
		public double Fyb { get; set; }

		/// <summary>Ultimate strength of the bolt material fub.</summary>
		public double Fub { get; set; }

		/// <summary>Gross area of the shank A.</summary>
		public double GrossArea { get; set; }

		/// <summary>Tensile stress area As.</summary>
		public double TensionArea { get; set; }

		/// <summary>The bolt is preloaded (a slip-resistant joint).</summary>
		public bool IsPreloadedBolt { get; set; }

		/// <summary>Factor on the preload force that gives a preloaded bolt's tension resistance.</summary>
		public double FactorPreloadedBolt { get; set; }

		/// <summary>The largest ratio of slotted-hole length to hole diameter over the plates (1 for round holes).</summary>
		public double MaxSlottedSizeFactor { get; set; }
	}
}
