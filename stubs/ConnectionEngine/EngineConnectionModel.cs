/*
 * Stands in for the connection engine's geometric model of one connection (SyneLin.Connections.Model.IConnectionModel):
 * the engine rebuilds the members, plates, welds, fasteners, concrete blocks and restraints from the stored commands.
 * That engine is not in any part, so this model is made from the connection's stored data alone: it carries the
 * connection's name and holds no regenerated parts (empty dictionaries), so the report's sections that read parts
 * write nothing for them.
 */
using System.Collections.Generic;
using System.Linq;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Model;

namespace SyneLin.Connections.Engine
{
	public class EngineConnectionModel : IConnectionModel
	{
		public EngineConnectionModel(ConnectionDataContract data)
		{
			Name = data?.HeaderData?.Name ?? string.Empty;
		}

		public string Name { get; }

		public IDictionary<int, IConnectedBeam> Beams { get; } = new Dictionary<int, IConnectedBeam>();

		public IDictionary<int, IConnectionPart> Parts { get; } = new Dictionary<int, IConnectionPart>();

		public IDictionary<int, IPlate> AllPlates { get; } = new Dictionary<int, IPlate>();

		public IDictionary<int, IConnector> AllConnectors { get; } = new Dictionary<int, IConnector>();

		public IDictionary<int, IFastenerGrid> ConnectorGrids { get; } = new Dictionary<int, IFastenerGrid>();

		public IDictionary<int, IWeld> Welds { get; } = new Dictionary<int, IWeld>();

		public IDictionary<int, IConcreteBlock> ConcreteBlocks { get; } = new Dictionary<int, IConcreteBlock>();

		public IDictionary<int, ILateralTorsionalRestraintArea> LateralTorsionalRestraintAreas { get; } = new Dictionary<int, ILateralTorsionalRestraintArea>();

		public IDictionary<int, object> Parameters { get; } = new Dictionary<int, object>();

		public IConnectedBeam BeamByOperationId(int operationId) => Beams.TryGetValue(operationId, out IConnectedBeam beam) ? beam : null;

		public IEnumerable<IConnectionPart> PartsByOperationId(int operationId) => Parts.Values.Where(p => p.UniqueId == operationId);

		public IEnumerable<IFastenerGrid> GetFastenerGridsOnPlate(IPlate plate)
			=> ConnectorGrids.Values.Where(g => g.ConnectedParts.Any(p => ReferenceEquals(p.Plate, plate)));
	}
}
