using System.Collections.Generic;

namespace SyneLin.Connections.Model
{
	/// <summary>
	/// The parts of one connection, each by its unique id, as the operations produced them: members,
	/// plates, connector grids, welds, concrete blocks and lateral-torsional restraint areas.
	/// </summary>
	public interface IConnectionModel
	{
		string Name { get; }

		/// <summary>The connected members (and the stubs and widened parts built as members).</summary>
		IDictionary<int, IConnectedBeam> Beams { get; }

		/// <summary>Every part that is not a member itself: plates, grids, welds, concrete blocks.</summary>
		IDictionary<int, IConnectionPart> Parts { get; }

		/// <summary>Every plate of the connection: the plates of the members and the separate plates.</summary>
		IDictionary<int, IPlate> AllPlates { get; }

		/// <summary>Every connector (bolt, anchor, pin) of every grid.</summary>
		IDictionary<int, IConnector> AllConnectors { get; }

		IDictionary<int, IFastenerGrid> ConnectorGrids { get; }

		IDictionary<int, IWeld> Welds { get; }

		IDictionary<int, IConcreteBlock> ConcreteBlocks { get; }

		IDictionary<int, ILateralTorsionalRestraintArea> LateralTorsionalRestraintAreas { get; }

		/// <summary>The parameters of each operation, by operation id.</summary>
		IDictionary<int, object> Parameters { get; }

		/// <summary>The member that the operation created, or null.</summary>
		IConnectedBeam BeamByOperationId(int operationId);

		/// <summary>The parts that the operation created.</summary>
		IEnumerable<IConnectionPart> PartsByOperationId(int operationId);

		/// <summary>The connector grids that pass through the plate (the plate is one of their connected parts).</summary>
		IEnumerable<IFastenerGrid> GetFastenerGridsOnPlate(IPlate plate);
	}
}
