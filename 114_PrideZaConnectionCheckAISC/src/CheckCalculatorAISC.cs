/*
 * Runs AISC 360-16 design checks for anchors, bolts, slip-resistant bolts, welds, concrete blocks
 * and base plate shear, and returns result maps keyed by element unique id. Each Check method
 * first builds lookup tables from the connector or weld data. It then loops over the load cases
 * and, for each element with the needed data, creates a fresh result object and a code-specific
 * calculator, calling Initialize before ExecuteChecks. When the steel settings' Detailing flag is
 * on, anchor and bolt checks also run detailing checks and write their status into the same result
 * object. Results from all load cases are merged through CalculatorUtil.UpdateCheckResults.
 */
using SyneLin.ConnectionCalculator.Helpers;
using SyneLin.Connections;
using SyneLin.Connections.Model;
using SyneLin.WsLibCssService;
using CI.Geometry3D;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.SharedSettings;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.ConnectionCheck;
using PrideZa.ConnectionCheck.CodeSpecificCalculations;
using PrideZa.ConnectionCheck.CodeSpecificCalculations.AISC;
using PrideZa.ConnectionCheck.Detailing;
using PrideZa.ConnectionCheck.Detailing.Data;
using PrideZa.ConnectionCheck.GeometricCalculations.AnchorsInteractionBetweenBasePlates;
using PrideZa.ConnectionCheck.GeometricCalculations.ConeBreakoutAreas;
using PrideZa.ConnectionCheckAISC.Calculators_Refactored.Anchor;
using PrideZa.ConnectionCheckAISC.Calculators_Refactored.BasePlateShear;
using PrideZa.ConnectionCheckAISC.Calculators_Refactored.SlipResistantBolt;
using PrideZa.ConnectionCheckAISC;
using CI.Connections.Data;
using CI.Connections.Data.Detailing;
using CI.StructModel.CodeEditions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.ConnectionCheckAISC
{
	public class CheckCalculatorAISC : ICheckCalculator
	{
		/// <summary>
		/// The fixed code type passed to the cone breakout wrapper and the anchorage type factory.
		/// The weld and base plate shear methods name the same enum value directly.
		/// </summary>
		private const CodeType codeType = CodeType.AISC360_16;
		private readonly ICodeEditionData codeEditionData;
		private readonly IDetailingConstraints detailingConstraints;
		/// <summary>
		/// Fetched once in the constructor and shared by every calculator. Its
		/// Analysis.AnalysisGeneral.Detailing flag decides whether detailing checks run.
		/// </summary>
		private readonly SteelUS steelSettings;

		public CheckCalculatorAISC(ICodeEditionData codeEditionData, ISteelSettingsProvider steelSettingsProvider, IDetailingConstraints detailingConstraints)
		{
			// Rejecting nulls here means the Check methods can use these fields without testing
			// them.
			ArgumentNullException.ThrowIfNull(codeEditionData);
			ArgumentNullException.ThrowIfNull(steelSettingsProvider);
			ArgumentNullException.ThrowIfNull(detailingConstraints);

			this.codeEditionData = codeEditionData;
			this.detailingConstraints = detailingConstraints;
			this.steelSettings = steelSettingsProvider.Get<SteelUS>();
		}

		public IDictionary<int, IBaseCheckResData> CheckAnchors(IConnectorData connectorData, ConnectorLoadData connectorLoadData, IUnitConverterWrapper unitConverterWrapper)
		{
			var result = new Dictionary<int, IBaseCheckResData>();

			// Anchors are keyed by unique id. With no anchors the method returns an empty map
			// before any cone breakout work is set up.
			var anchorById = AnchorCalculatorHelper.GetAnchorsById(connectorData);
			if (!anchorById.Any())
			{
				return result;
			}
			// Maps each connector id to its connected plates. Each anchor is looked up in this map
			// inside the load case loop.
			var connectedPlates = ConnectorCalculatorHelper.GetConnectedPlates(connectorData.AnchorGrids);

			var anchorGridById = AnchorCalculatorHelper.AnchorGrids(connectorData.AnchorGrids);
			var anchorGridLCS = AnchorCalculatorHelper.AnchorsGridsLCS(connectorData.AnchorGrids);
			// One integral force per load case, built over all anchor ids. It is looked up per
			// load case below.
			var anchorsIntegralForce = ConnectorCalculatorHelper.GetConnectorsIntegralForce(connectorLoadData.BoltInternalForcesLoadCases, anchorById.Keys.ToList());

			// A single flag for the whole connection, telling whether the anchors of the different
			// base plates are of the same type. Every anchor calculator receives it.
			var common = CalculatorUtil.AreBasePlatesAnchorsOfSameType(connectorData.AnchorGrids);
			IBoltBearingDistancesCalculator boltBearingDistancesCalculator = new BoltBearingCalculatorAISC();
			var anchorsInteractionBetweenBasePlates = new AnchorsInteractionBetweenBasePlates(connectorData.AnchorGrids);
			var coneBreakoutChecks = new ConeBreakoutChecksAISC();
			// Cone breakout areas are computed once for all anchors and load cases.
			// ExecuteCalculations must run before GetAnchorGeometryData is called in the loop,
			// because that call reads the results.
			var coneBreakoutAreasCalculatorWrapper = new ConeBreakoutAreasCalculatorWrapper(connectorData.AnchorGrids.ToList(), connectorLoadData, connectorData.BoltsLCS, codeType, coneBreakoutChecks);
			coneBreakoutAreasCalculatorWrapper.ExecuteCalculations();

			var anchorageTypeFactory = new AnchorageTypeFactory(codeType, codeEditionData);

			// Each load case must have entries in all four per-load-case dictionaries. A missing
			// one throws a KeyNotFoundException with no message.
			foreach (var loadCase in connectorLoadData.LoadCases)
			{
				if (!anchorsIntegralForce.TryGetValue(loadCase.Key, out var integralForce))
				{
					throw new KeyNotFoundException();
				}
				if (!connectorLoadData.BoltInternalForcesLoadCases.TryGetValue(loadCase.Key, out var boltInternalForces))
				{
					throw new KeyNotFoundException();
				}
				if (!connectorLoadData.BearingGeometryDataByLoadCaseID.TryGetValue(loadCase.Key, out var bearingGeometryData))
				{
					throw new KeyNotFoundException();
				}
				if (!connectorLoadData.ConcreteBlocksStressDataLoadCases.TryGetValue(loadCase.Key, out var concreteBlocksStressDatas))
				{
					throw new KeyNotFoundException();
				}

				// The concrete block stress is found through the anchor's grid, keyed by the
				// grid's concrete block id rather than the anchor id.
				foreach (var anchor in anchorById.Values)
				{
					if (!connectedPlates.TryGetValue(anchor.UniqueId, out var allConnectedPlatesConnector))
					{
						throw new KeyNotFoundException();
					}
					if (!anchorGridById.TryGetValue(anchor.UniqueId, out var anchorGrid))
					{
						throw new KeyNotFoundException();
					}
					if (!boltInternalForces.BoltsForces.TryGetValue(anchor.UniqueId, out var boltForcesShearPlanes))
					{
						throw new KeyNotFoundException();
					}
					if (!concreteBlocksStressDatas.TryGetValue(anchorGrid.ConcreteBlock.UniqueId, out var concreteBlockStressData))
					{
						throw new KeyNotFoundException();
					}

					var anchorGeometryData = coneBreakoutAreasCalculatorWrapper.GetAnchorGeometryData(anchor, loadCase.Key);
					var boltBearingDistances = boltBearingDistancesCalculator.GetCodeSpecificBoltBearingDistances(bearingGeometryData, anchor);
					// A new result object is created per anchor and load case. The calculator
					// fills it during ExecuteChecks, and Initialize must come first.
					var anchorCheckData = new AnchorCheckResDataExt();
					var anchorCalculator = new AnchorCalculatorAISC(anchorCheckData, codeEditionData, steelSettings, anchorageTypeFactory);
					anchorCalculator.Initialize(anchor, loadCase, boltForcesShearPlanes, anchorGeometryData, integralForce, anchorGrid, common, allConnectedPlatesConnector, boltBearingDistances, anchorsInteractionBetweenBasePlates, concreteBlockStressData);
					anchorCalculator.ExecuteChecks();

					// This block sits inside the load case loop, so detailing is repeated for each
					// load case. Its outcome is stored on the result object the strength checks
					// just filled.
					if (steelSettings.CalculationCommon.Analysis.AnalysisGeneral.Detailing)
					{
						var detailingData = new AnchorDetailingData(ConnectorCalculatorHelper.GetConnectorsWithCommonConnectedPlates(anchor, connectorData.AnchorGrids), allConnectedPlatesConnector, anchorGridLCS);
						var detailingChecks = new DetailingChecksAnchor(anchor);
						var anchorDetailingCalculator = new AnchorDetailingCalculatorAISC(anchor, anchorGrid, detailingData, detailingConstraints, detailingChecks, anchorCheckData);
						anchorDetailingCalculator.ExecuteChecks();
						anchorCheckData.IsDetailingStatusOK = detailingChecks.AreAllDetailingChecksSatisfying();
						anchorCheckData.IsDetailingStatusForReportOK = detailingChecks.IsDetailingStatusForReportOK();
						anchorCheckData.DetailingChecksAnchor = detailingChecks;
					}

					// Merges this load case's result into the map under the anchor id, together
					// with any earlier entry for the same id.
					CalculatorUtil.UpdateCheckResults(result, anchorCheckData, anchor.UniqueId);
				}
			}

			return result;
		}

		public IDictionary<int, IBaseCheckResData> CheckBolts(IConnectorData connectorData, ConnectorLoadData connectorLoadData, IUnitConverterWrapper unitConverterWrapper)
		{
			var result = new Dictionary<int, IBaseCheckResData>();
			// Fasteners from all grids are flattened into one map. ToDictionary throws
			// ArgumentException if two fasteners share a unique id.
			var connectorById = connectorData.Grids.SelectMany(g => g.Fasteners).ToDictionary(c => c.UniqueId, c => c);
			var connectedPlatesConnector = ConnectorCalculatorHelper.GetConnectedPlates(connectorData.Grids);
			var connectorGrids = ConnectorCalculatorHelper.ConnectorsGrids(connectorData.Grids);
			var connectorGridLCS = ConnectorCalculatorHelper.ConnectorsGridsLCS(connectorData.Grids);
			IBoltBearingDistancesCalculator boltBearingDistancesCalculator = new BoltBearingCalculatorAISC();
			foreach (var loadCase in connectorLoadData.LoadCases)
			{
				// Unlike CheckAnchors, these lookups go through GetOrThrow and are given the name
				// of the dictionary being searched.
				var boltInternalForces =
					CalculatorUtil.GetOrThrow(connectorLoadData.BoltInternalForcesLoadCases,
						loadCase.Key, "BoltInternalForcesLoadCases");

				var bearingGeometryData = CalculatorUtil.GetOrThrow(connectorLoadData.BearingGeometryDataByLoadCaseID, loadCase.Key, "BearingGeometryDataByLoadCaseID");

				foreach (var bolt in connectorById.Values)
				{
					var lcs = CalculatorUtil.GetOrThrow(connectorData.BoltsLCS, bolt.UniqueId, "BoltsLCS");

					var connectorGrid = CalculatorUtil.GetOrThrow(connectorGrids, bolt.UniqueId, "connectorGrids");
					var allConnectedPlates = CalculatorUtil.GetOrThrow(connectedPlatesConnector, bolt.UniqueId, "allConnectedPlatesConnector");
					var boltForcesShearPlanes = CalculatorUtil.GetOrThrow(boltInternalForces.BoltsForces, bolt.UniqueId, "BoltsForces");
					// Bearing distances depend on both the bolt and this load case's bearing
					// geometry, so they are recomputed per pair.
					var boltBearingDistances = boltBearingDistancesCalculator.GetCodeSpecificBoltBearingDistances(bearingGeometryData, bolt);

					var boltCheckData = new BoltCheckResDataExt();
					// This calculator receives only the steel edition, not the whole code edition
					// data that the anchor calculator gets.
					var boltCalculator = new BoltCalculatorAISC(boltCheckData, codeEditionData.SteelEdition, steelSettings);
					boltCalculator.Initialize(bolt, allConnectedPlates, loadCase, boltForcesShearPlanes, lcs, connectorGrid, boltBearingDistances, connectorData);
					boltCalculator.ExecuteChecks();

					if (steelSettings.CalculationCommon.Analysis.AnalysisGeneral.Detailing)
					{
						var neighborsConnector = ConnectorCalculatorHelper.GetConnectorsWithCommonConnectedPlates(bolt, connectorData.Grids);
						var detailingData = new BoltDetailingData(bolt, neighborsConnector, allConnectedPlates, connectorGridLCS, connectorData);
						var detailingChecks = new DetailingChecksBolt(bolt);

						var boltDetailingCalculator = new BoltDetailingCalculator(bolt, detailingData, detailingConstraints, boltCheckData, detailingChecks);
						boltDetailingCalculator.ExecuteChecks();

						boltCheckData.IsDetailingStatusOK = detailingChecks.AreAllDetailingChecksSatisfying();
						boltCheckData.IsDetailingStatusForReportOK = detailingChecks.IsDetailingStatusForReportOK();
						boltCheckData.DetailingChecksBolt = detailingChecks;
					}

					CalculatorUtil.UpdateCheckResults(result, boltCheckData, bolt.UniqueId);
				}
			}
			return result;
		}

		public IDictionary<int, IBaseCheckResData> CheckPreloadedBolts(IConnectorData connectorData, ConnectorLoadData connectorLoadData, IUnitConverterWrapper unitConverterWrapper)
		{
			var result = new Dictionary<int, IBaseCheckResData>();

			// Same flattening as in CheckBolts, with the same duplicate id behaviour.
			var connectorById = connectorData.Grids.SelectMany(g => g.Fasteners).ToDictionary(c => c.UniqueId, c => c);
			var connectedPlatesConnector = ConnectorCalculatorHelper.GetConnectedPlates(connectorData.Grids);
			var connectorGrids = ConnectorCalculatorHelper.ConnectorsGrids(connectorData.Grids);
			var connectorGridLCS = ConnectorCalculatorHelper.ConnectorsGridsLCS(connectorData.Grids);

			foreach (var loadCase in connectorLoadData.LoadCases)
			{
				// The return value is ignored. When a load case has no bolt forces,
				// boltInternalForces stays null and the condition below skips every bolt for that
				// load case instead of throwing.
				connectorLoadData.BoltInternalForcesLoadCases.TryGetValue(loadCase.Key,
					out var boltInternalForces);
				foreach (var connectorPair in connectorById)
				{
					var bolt = connectorPair.Value;

					// A bolt is silently skipped when it has no connected plates or no force entry
					// in this load case, so it may be missing from the result.
					if (connectedPlatesConnector.TryGetValue(bolt.UniqueId,
						out var allConnectedPlatesConnector) && boltInternalForces != null &&
						boltInternalForces.BoltsForces.TryGetValue(bolt.UniqueId, out var boltForcesShearPlanes))
					{
						var preloadedBoltCheckData = new PreloadedBoltCheckResDataExt();
						var boltCalculator = new SlipResistantBoltCalculatorAISC(preloadedBoltCheckData, codeEditionData.SteelEdition, steelSettings);
						boltCalculator.Initialize(bolt, allConnectedPlatesConnector, loadCase,
							boltForcesShearPlanes, connectorGrids[bolt.UniqueId], connectorData.FillerPlates);
						boltCalculator.ExecuteChecks();

						if (steelSettings.CalculationCommon.Analysis.AnalysisGeneral.Detailing)
						{
							var neighborsConnector = ConnectorCalculatorHelper.GetConnectorsWithCommonConnectedPlates(bolt, connectorData.Grids);
							var detailingData = new BoltDetailingData(bolt, neighborsConnector, allConnectedPlatesConnector, connectorGridLCS, connectorData);
							var detailingChecks = new DetailingChecksBolt(bolt);

							// Detailing results are written into the preloaded bolt result object,
							// which is passed where CheckBolts passes the bolt result object.
							var boltDetailingCalculator = new BoltDetailingCalculator(bolt, detailingData, detailingConstraints, preloadedBoltCheckData, detailingChecks);
							boltDetailingCalculator.ExecuteChecks();

							preloadedBoltCheckData.IsDetailingStatusOK = detailingChecks.AreAllDetailingChecksSatisfying();
							preloadedBoltCheckData.IsDetailingStatusForReportOK = detailingChecks.IsDetailingStatusForReportOK();
							preloadedBoltCheckData.DetailingChecksBolt = detailingChecks;
						}

						CalculatorUtil.UpdateCheckResults(result, preloadedBoltCheckData, bolt.UniqueId);
					}
				}
			}

			return result;
		}

		public IDictionary<int, IBaseCheckResData> CheckPins(IConnectorData connectorData, ConnectorLoadData connectorLoadData)
		{
			// Pins are not checked here, so callers always receive an empty map.
			return new Dictionary<int, IBaseCheckResData>();
		}

		public IDictionary<int, IBaseCheckResData> CheckWelds(WeldStructData weldStructData, WeldLoadData weldLoadData, IUnitConverterWrapper unitConverterWrapper)
		{
			IDictionary<int, IBaseCheckResData> result = new Dictionary<int, IBaseCheckResData>();
			// Butt welds are entered into the result before any load case is processed. Weld
			// stress results below are then merged into the same map.
			CalculatorUtil.SetButtWelds(weldStructData, result, CodeType.AISC360_16, detailingConstraints, steelSettings);
			foreach (var item in weldLoadData.LoadCases)
			{
				// A load case without weld results is skipped rather than treated as an error.
				if (weldLoadData.WeldResultValuesLoadCases.TryGetValue(item.Key, out var weldResultValues))
				{
					foreach (var resultValue in weldResultValues.WeldStresses)
					{
						// Stress entries are skipped when there is no matching connection weld or
						// when WeldCalculatorHelper reports no throat to check.
						if (weldStructData.ConnectionWelds.TryGetValue(resultValue.Key, out var connectionWeld) && !WeldCalculatorHelper.HasNoThroatToCheck(connectionWeld))
						{
							var weldCheckData = new WeldCheckResDataExt();
							var weldCalculator = new WeldCalculatorAISC(weldCheckData, codeEditionData.SteelEdition, steelSettings);
							weldCalculator.Initialize(connectionWeld, resultValue.Value, item);
							weldCalculator.ExecuteChecks();
							// Weld detailing is called for every checked weld and load case
							// without testing the Detailing flag here. CalculatorUtil receives the
							// steel settings.
							CalculatorUtil.CheckWeldsDetailing(CodeType.AISC360_16, connectionWeld, weldCheckData, detailingConstraints, steelSettings);
							CalculatorUtil.UpdateCheckResults(result, weldCheckData, resultValue.Key);
						}
					}
				}
			}

			return result;
		}

		public IDictionary<int, IBaseCheckResData> CheckConcreteBlocks(IConnectorData connectorData, ConnectorLoadData connectorLoadData, IUnitConverterWrapper unitConverterWrapper)
		{
			var result = new Dictionary<int, IBaseCheckResData>();

			// Concrete blocks are collected from the anchor grids and keyed by id.
			var concretBlockById = ConcreteBlockCalculatorHelper.ConcreteBlocks(connectorData.AnchorGrids);
			foreach (var loadCase in connectorLoadData.LoadCases)
			{
				// The indexer throws KeyNotFoundException if a load case has no concrete block
				// stress data.
				var concreteBlocksStressDatas = connectorLoadData.ConcreteBlocksStressDataLoadCases[loadCase.Key];
				var basePlateShearDatas = connectorLoadData.BasePlateShearDataLoadCases[loadCase.Key];
				foreach (var stressDataPair in concreteBlocksStressDatas)
				{
					// Stress entries whose block id is not among the anchor grids' blocks are
					// skipped.
					if (concretBlockById.TryGetValue(stressDataPair.Key, out var concretBlock))
					{
						var concreteBlockCheckResData = new ConcreteBlockCheckResDataExt();
						var concreteBlockCalculator =
							new ConcreteBlockCalculatorAISC(concreteBlockCheckResData, codeEditionData.SteelEdition, steelSettings);
						concreteBlockCalculator.Initialize(concretBlock, stressDataPair.Value, loadCase);
						concreteBlockCalculator.ExecuteChecks();
						CalculatorUtil.UpdateCheckResults(result, concreteBlockCheckResData, stressDataPair.Key);
					}
				}
			}

			return result;
		}

		public IDictionary<int, IBaseCheckResData> CheckBasePlateShear(IConnectorData connectorData, ConnectorLoadData connectorLoadData, IUnitConverterWrapper unitConverterWrapper)
		{
			var result = new Dictionary<int, IBaseCheckResData>();
			foreach (var loadCase in connectorLoadData.LoadCases)
			{
				// All three indexers throw KeyNotFoundException when the load case is missing from
				// the corresponding dictionary.
				var concreteBlocksStressDatas = connectorLoadData.ConcreteBlocksStressDataLoadCases[loadCase.Key];
				var basePlateShearDatas = connectorLoadData.BasePlateShearDataLoadCases[loadCase.Key];
				var boltInternalForce = connectorLoadData.BoltInternalForcesLoadCases[loadCase.Key];
				foreach (var stressDataPair in concreteBlocksStressDatas)
				{

					var anchorGrid = AnchorCalculatorHelper.GetAnchorGrid(connectorData.AnchorGrids, stressDataPair);
					// A stress entry is skipped when no anchor grid matches it or when its shear
					// force transfer method is not supported for AISC 360-16.
					if (anchorGrid != null && anchorGrid.ShearForceTransfer.IsShearForceTransferMethodSupported(CodeType.AISC360_16))
					{
						// Only anchors from grids on the same base plate are gathered, so forces
						// on other plates' anchors are left out of the shear lug check.
						var anchorsById = AnchorCalculatorHelper.GetAnchorsById(GetBasePlateAnchordGrids(connectorData.AnchorGrids, anchorGrid.BasePlate));
						var anchorForces = GetAnchorForces(boltInternalForce, anchorsById);
						var basePlateShearCheckResData = new BasePlateShearCheckResDataExt();
						var basePlateShearCalculator = new BasePlateShearCalculatorAISC(basePlateShearCheckResData, codeEditionData.SteelEdition, steelSettings);
						basePlateShearCalculator.Initialize(anchorGrid, stressDataPair.Value,
							basePlateShearDatas[stressDataPair.Key], loadCase);
						basePlateShearCalculator.ExecuteChecks();
						// The shear lug calculation runs only for LRFD editions and only when the
						// shear lug carries the shear. It adds its checks to the same base plate
						// shear result object.
						if (codeEditionData.SteelEdition.IsLRFD()
							&& anchorGrid.ShearForceTransfer.IsShearForceTransferedByShearLug())
						{
							var shearBreakoutAreaCalculator = new ShearLugShearBreakoutAreaCalculator(anchorGrid.ShearIron, anchorGrid, anchorGrid.ConcreteBlock);
							var shearIronCalculationDecorator = new ShearIronCalculationDecoratorLRFD(basePlateShearCheckResData);
							shearIronCalculationDecorator.Initialize(anchorGrid.ShearIron, basePlateShearDatas[stressDataPair.Key], anchorGrid, anchorForces, shearBreakoutAreaCalculator.GetSegmentProjectionAreas());
							shearIronCalculationDecorator.ExecuteChecks();
						}

						// Results are keyed by base plate id. Several stress entries that resolve
						// to grids on one base plate are merged into a single entry.
						CalculatorUtil.UpdateCheckResults(result, basePlateShearCheckResData,
							anchorGrid.BasePlate.UniqueId);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Keeps the bolt force entries whose id is one of the given anchors. For example, forces
		/// for ids 1, 2 and 5 with anchors {1, 5} give a map with ids 1 and 5.
		/// </summary>
		private static Dictionary<int, BoltInternalForcesShearPlanes> GetAnchorForces(
			BoltInternalForces boltInternalForces, Dictionary<int, IConnector> anchorsById)
		{
			return boltInternalForces.BoltsForces.Where(b => anchorsById.ContainsKey(b.Key)).ToDictionary(
				b => b.Key, b => b.Value);
		}

		/// <summary>
		/// Selects grids whose base plate has the same unique id as the given plate. The result is
		/// a lazy query over the input sequence.
		/// </summary>
		private static IEnumerable<IOpenAnchorGrid> GetBasePlateAnchordGrids(IEnumerable<IOpenAnchorGrid> anchorGrids, IOpenPlate basePlate)
		{
			return anchorGrids.Where(ag => ag.BasePlate.UniqueId == basePlate.UniqueId);
		}

		/// <inheritdoc cref="ICheckCalculator.WeldEstimationConstants"/>
		public IWeldEstimationConstants WeldEstimationConstants()
		{
			// A new constants object is returned on each call.
			return new WeldEstimationConstantsAISC();
		}
	}
}
