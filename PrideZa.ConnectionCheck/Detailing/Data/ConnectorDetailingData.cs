using System;
using System.Collections.Generic;
using System.Linq;
using CI.Geometry3D;
using SyneLin.ConnectionCalculator;
using SyneLin.Connections.Model;

namespace PrideZa.ConnectionCheck.Detailing.Data
{
	/// <summary>
	/// What the detailing rules of a connector measure: its distances to its neighbours and to the
	/// edges of the plates it passes through. Connectors are placed by the LCS of their grids.
	/// </summary>
	public abstract class ConnectorDetailingData
	{
		protected ConnectorDetailingData(IList<IConnector> neighbors, IList<IOpenConnectorGridPart> allConnectedPlates, IDictionary<int, IMatrix44> gridLcsByConnectorId)
		{
			Neighbors = neighbors ?? new List<IConnector>();
			AllConnectedPlates = allConnectedPlates ?? new List<IOpenConnectorGridPart>();
			GridLcsByConnectorId = gridLcsByConnectorId ?? throw new ArgumentNullException(nameof(gridLcsByConnectorId));
		}

		/// <summary>The connectors that pass through a plate the connector passes through.</summary>
		public IList<IConnector> Neighbors { get; }

		public IList<IOpenConnectorGridPart> AllConnectedPlates { get; }

		/// <summary>The LCS of each connector's grid, by connector unique id.</summary>
		public IDictionary<int, IMatrix44> GridLcsByConnectorId { get; }

		/// <summary>The connector's centre in global coordinates.</summary>
		public IPoint3D GetPositionInGcs(IConnector connector)
		{
			IMatrix44 lcs = CalculatorUtil.GetOrThrow(GridLcsByConnectorId, connector.UniqueId, "GridLcsByConnectorId");
			return lcs.TransformToGCS(AnalyticGeometryCalculator.ConvertPointToIPoint3D(connector.PositionInGrid));
		}

		/// <summary>The distance from the connector to each neighbour placed by its grid.</summary>
		public IDictionary<IConnector, double> GetSpacingsToNeighbors(IConnector connector)
		{
			IPoint3D position = GetPositionInGcs(connector);
			var result = new Dictionary<IConnector, double>();
			foreach (IConnector neighbor in Neighbors.Where(n => n.UniqueId != connector.UniqueId && GridLcsByConnectorId.ContainsKey(n.UniqueId)))
			{
				result[neighbor] = GeomOperation.Subtract(GetPositionInGcs(neighbor), position).Magnitude;
			}

			return result;
		}

		/// <summary>
		/// The distance from the connector's centre to the nearest edge (outline or opening) of each
		/// connected plate, measured in the plate's plane.
		/// </summary>
		public IDictionary<IOpenPlate, double> GetEdgeDistancesToPlates(IConnector connector)
		{
			IPoint3D position = GetPositionInGcs(connector);
			var result = new Dictionary<IOpenPlate, double>();
			foreach (IOpenPlate plate in AllConnectedPlates.Select(p => p?.Plate).Where(p => p?.Geometry?.Outline != null).Distinct())
			{
				IPoint3D inPlate = plate.LCS.TransformToLCS(position);
				IEnumerable<ISegment3D> edges = plate.Geometry.Outline.Segments.Concat(plate.Geometry.Openings.SelectMany(o => o.Segments));
				IDictionary<ISegment3D, double> distances = AnalyticGeometryCalculator.Point2SegmentsDistances(inPlate, edges);
				if (distances.Count > 0)
				{
					result[plate] = distances.Values.Min();
				}
			}

			return result;
		}
	}

	/// <summary>The detailing measures of a bolt, with the connector data of its connection.</summary>
	public class BoltDetailingData : ConnectorDetailingData
	{
		public BoltDetailingData(IConnector bolt, IList<IConnector> neighbors, IList<IOpenConnectorGridPart> allConnectedPlates, IDictionary<int, IMatrix44> connectorGridLcs, IConnectorData connectorData)
			: base(neighbors, allConnectedPlates, connectorGridLcs)
		{
			Bolt = bolt ?? throw new ArgumentNullException(nameof(bolt));
			ConnectorData = connectorData;
		}

		public IConnector Bolt { get; }

		public IConnectorData ConnectorData { get; }
	}

	/// <summary>The detailing measures of an anchor in its base plate.</summary>
	public class AnchorDetailingData : ConnectorDetailingData
	{
		public AnchorDetailingData(IList<IConnector> neighbors, IList<IOpenConnectorGridPart> allConnectedPlates, IDictionary<int, IMatrix44> anchorGridLcs)
			: base(neighbors, allConnectedPlates, anchorGridLcs)
		{
		}
	}
}
