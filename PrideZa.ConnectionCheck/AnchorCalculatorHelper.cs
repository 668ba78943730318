using System;
using System.Collections.Generic;
using System.Linq;
using CI.Analysis;
using CI.Geometry3D;
using PrideZa.ConnectionBasicTypes;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;

namespace PrideZa.ConnectionCheck
{
	/// <summary>Look-ups over the anchor grids of a connection that the anchor checks share.</summary>
	public static class AnchorCalculatorHelper
	{
		/// <summary>Every anchor of the connection, by unique id.</summary>
		public static Dictionary<int, IConnector> GetAnchorsById(IConnectorData connectorData)
		{
			ArgumentNullException.ThrowIfNull(connectorData);
			return GetAnchorsById(connectorData.AnchorGrids);
		}

		/// <summary>Every anchor of the grids, by unique id (an anchor met twice is taken once).</summary>
		public static Dictionary<int, IConnector> GetAnchorsById(IEnumerable<IOpenAnchorGrid> anchorGrids)
		{
			var result = new Dictionary<int, IConnector>();
			foreach (IConnector anchor in (anchorGrids ?? Enumerable.Empty<IOpenAnchorGrid>()).SelectMany(g => g.Fasteners))
			{
				result.TryAdd(anchor.UniqueId, anchor);
			}

			return result;
		}

		/// <summary>The grid of each anchor, by anchor unique id.</summary>
		public static Dictionary<int, IOpenAnchorGrid> AnchorGrids(IEnumerable<IOpenAnchorGrid> anchorGrids)
		{
			var result = new Dictionary<int, IOpenAnchorGrid>();
			foreach (IOpenAnchorGrid grid in anchorGrids ?? Enumerable.Empty<IOpenAnchorGrid>())
			{
				foreach (IConnector anchor in grid.Fasteners)
				{
					result.TryAdd(anchor.UniqueId, grid);
				}
			}

			return result;
		}

		/// <summary>The LCS of each anchor's grid, by anchor unique id.</summary>
		public static Dictionary<int, IMatrix44> AnchorsGridsLCS(IEnumerable<IOpenAnchorGrid> anchorGrids)
		{
			return AnchorGrids(anchorGrids).ToDictionary(p => p.Key, p => p.Value.LCS);
		}

		/// <summary>The first anchor grid standing on the concrete block of the stress data (keyed by block unique id), or null.</summary>
		public static IOpenAnchorGrid GetAnchorGrid(IEnumerable<IOpenAnchorGrid> anchorGrids, KeyValuePair<int, ConcreteBlockStressData> concreteBlockStressData)
		{
			return (anchorGrids ?? Enumerable.Empty<IOpenAnchorGrid>()).FirstOrDefault(g => g.ConcreteBlock != null && g.ConcreteBlock.UniqueId == concreteBlockStressData.Key);
		}

		/// <summary>How the grid's base plate bears on the concrete; direct contact (no layer given) counts as contact with steel.</summary>
		public static BasePlateContactType GetBasePlateContactType(IOpenAnchorGrid anchorGrid)
		{
			ArgumentNullException.ThrowIfNull(anchorGrid);
			return anchorGrid.BasePlateContact?.Type ?? BasePlateContactType.ContactWithSteel;
		}

		/// <summary>The size of the grid's washer plates; 0 for anchors without one.</summary>
		public static double GetAnchorWasherPlateSize(IOpenAnchorGrid anchorGrid)
		{
			ArgumentNullException.ThrowIfNull(anchorGrid);
			bool hasWasherPlate = SyneLin.ConnectionCalculator.Rules.AnchorTypeExtensions.IsCircularWasherPlateOrHeadedStudAnchor(anchorGrid.AnchorTypeData)
				|| SyneLin.ConnectionCalculator.Rules.AnchorTypeExtensions.IsRectangularWasherPlateAnchor(anchorGrid.AnchorTypeData);
			return hasWasherPlate ? anchorGrid.AnchorWasherPlateSize : 0.0;
		}

		/// <summary>
		/// Writes the resultant of the grid's anchor forces into the anchor's result: the normal force
		/// and the shear (the resultant of the two shear components).
		/// </summary>
		public static void CalculateIntegralForces(IInternalForce integralForce, AnchorCheckResDataExt ctx)
		{
			ArgumentNullException.ThrowIfNull(ctx);
			if (integralForce == null)
			{
				return;
			}

			ctx.IntegralNormalForce = integralForce.N;
			ctx.IntegralShearForce = Math.Sqrt((integralForce.Qy * integralForce.Qy) + (integralForce.Qz * integralForce.Qz));
		}
	}
}
