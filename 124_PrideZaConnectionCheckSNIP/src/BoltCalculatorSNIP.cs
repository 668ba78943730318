using System;
using System.Collections.Generic;
using System.Linq;

using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Check.DTO;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;

using SyneLin.Connections.Model;

using CI.Connections.Data.Detailing;
using CI.Geometry3D;
using CI.StructModel.Libraries.Material.RUS;

using SyneLin.ConnectionCalculator.Helpers;
using SyneLin.ConnectionCalculator.Rules;



namespace PrideZa.ConnectionCheckSNIP
{
	/// <summary>
	/// Class for Bolt check and its extended calculations
	/// </summary>
	public class BoltCalculatorSNIP
    {
		/// <summary>
		/// Ctx  for Bolt check results
		/// </summary>
		private readonly BoltCheckResDataExt ctx;
        
        /// <summary>
        /// SteelRU settings for calculation of Bolt check
        /// </summary>
        private readonly SteelRU steelSettings;
		/// <summary>
		/// Gets or sets the connector.
		/// </summary>
		/// <value>
		/// The connector.
		/// </value>
		private IConnector Connector { get; set; }

		/// <summary>
		/// Gets or sets all connected plates.
		/// </summary>
		/// <value>
		/// All connected plates.
		/// </value>
		private IList<IOpenConnectorGridPart> AllConnectedPlates { get; set; }

		/// <summary>
		/// Gets or sets the connector grid.
		/// </summary>
		/// <value>
		/// The connector grid.
		/// </value>
		private IOpenConnectorGrid ConnectorGrid { get; set; }

		/// <summary>
		/// Gets or sets the count of bolts.
		/// </summary>
		/// <value>
		/// The count of bolts.
		/// </value>
		private int NumOfBolts { get; set; }

		/// <summary>
		/// Gets or sets the accuracy class.
		/// </summary>
		/// <value>
		/// The accuracy class SNIP.
		/// </value>
		private AccuracyClassSNIP AccuracyClassSNIP { get; set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="BoltCalculatorSNIP" /> class.
		/// </summary>
		public BoltCalculatorSNIP(BoltCheckResDataExt ctx, SteelRU steelSettings)
        {
            System.ArgumentNullException.ThrowIfNull(ctx, nameof(ctx));
            System.ArgumentNullException.ThrowIfNull(steelSettings, nameof(steelSettings));

            this.ctx = ctx;
            this.steelSettings = steelSettings;
        }

        /// <summary>
        /// Initializes all required data
        /// </summary>
        public void Initialize(IConnector connector, IList<IOpenConnectorGridPart> allConnectedPlates, KeyValuePair<int, string> loadCase, BoltInternalForcesShearPlanes boltInternalForcesShearPlanes, IMatrix44 boltLCS, IOpenConnectorGrid connectorGrid, IList<double> edgeDistances, IList<double> interDistances, IConnectorData connectorData)
        {
            Connector = connector;
            AllConnectedPlates = allConnectedPlates;
            ConnectorGrid = connectorGrid;

            ctx.Id = connector.UniqueId;
			ctx.Name = ConnectionBasicConstants.BoltLabel + connector.UniqueId;
            ctx.BoltAssemblyName = connector.Properties.BoltAssemblyName;

            ctx.LoadCaseId = loadCase.Key;
            ctx.LoadCase = loadCase.Value;
            ctx.ConnectorDiameter = connector.Properties.Diameter;
            ctx.ConnectorTensileArea = connector.Properties.ConnectorTensileArea;
			ctx.ConnectorGrossArea = connector.Properties.ConnectorGrossArea;

			ctx.EdgeDistances = edgeDistances;
            ctx.InterDistances = interDistances;
            ctx.BoltTensionForce = ConnectorCalculatorHelper.GetTensionForce(boltInternalForcesShearPlanes);
            ctx.BoltShearForces = ConnectorCalculatorHelper.CalculateShearForces(boltInternalForcesShearPlanes);
            ctx.ShearForcesInShearPlanes = ConnectorCalculatorHelper.GetShearForcesInShearPlanes(boltLCS, boltInternalForcesShearPlanes);
            // The governing shear is the largest value among the shear planes.
            ctx.BoltShearForce = (ctx.BoltShearForces.Max());
            ctx.BoltBearForces = ConnectorCalculatorHelper.CalculateBearForces(boltInternalForcesShearPlanes);

            // The same service factor scales the tension, shear and bearing resistances.
            ctx.PhiBoltTensionShear = steelSettings.Calculation.Analysis.CodeFactors.ServiceFactorGammaC;
            ctx.NumberOfShearPlanes = boltInternalForcesShearPlanes.Count();
            ctx.IsBoltInBending = ConnectorCalculatorHelper.IsConnectorInCollection(connector, connectorData.ConnectorsInBending);

            // Order matters here. GetFactors uses NumOfBolts and AccuracyClassSNIP set by
            // GetBoltProperties, and the bearing check also reads both.
            GetBoltProperties();
            GetFactors();
            GetMaterialProperties();
        }

        /// <summary>
        /// Executes all required calculations for Bolt check
        /// </summary>
        public void ExecuteChecks()
        {
            // All resistances must exist before the unity steps that divide by them.
            BoltTensionResistanceCheck();
            BoltShearResistanceCheck();
            BoltBearingResistanceCheck();

            UnityCheckTensionExt();
            UnityCheckShearExt();
            InteractionTensionShearExt();
            MaxUnityCheckExt();
            CheckStatusExt();
		}

        /// <summary>
        /// Gets the Factors
        /// </summary>
        private void GetFactors()
        {
            ctx.GammaB_ShearSNIP = GenericCalculatorSNIP.GetGamaB_Shear(AccuracyClassSNIP, NumOfBolts);
        }

		/// <summary>
		/// Gets the bolt properties.
		/// </summary>
		private void GetBoltProperties()
        {
            // This counts every fastener in the grid, not only this bolt, and the count feeds both
            // the shear and bearing gamma_b factors.
            NumOfBolts = ConnectorGrid.Fasteners.Count();
            AccuracyClassSNIP = GenericCalculatorSNIP.GetAccuracyClassSNIP(Connector);
        }

        /// <summary>
        /// Gets the material properties.
        /// </summary>
        private void GetMaterialProperties()
        {
			ctx.Rbt_SNIP = GenericCalculatorSNIP.GetDesignTensileStrength(Connector.Properties.fu);
			ctx.Rbs_SNIP = GenericCalculatorSNIP.GetDesignShearStrength(Connector.Properties.fy, Connector.Properties.fu);
		}

        /// <summary>
        /// Purges the bearing values.
        /// </summary>
		private void PurgeBearingValues()
        {
            // NaN makes UnityCheckBearing NaN. Math.Max then returns NaN for UnityCheckShearMax,
            // and Enumerable.Max skips NaN, so MaxUnityCheck comes from tension and interaction
            // only. The status still fails through the detailing errors.
            ctx.BoltBearingForce = ctx.BoltBearingResistance = ctx.GammaB_BearingSNIP = double.NaN;
            ctx.BearingDecisivePlate = DecisivePlate.NotDetermined;
        }

        /// <summary>
        /// Bolt's design tension resistance
        /// </summary>
		private void BoltTensionResistanceCheck()
        {
			ctx.BoltTensionResistance = ctx.Rbt_SNIP * ctx.ConnectorTensileArea * ctx.PhiBoltTensionShear;
		}

        /// <summary>
        /// Bolt's design shear resistance
        /// </summary>
		private void BoltShearResistanceCheck()
		{
			ctx.BoltShearResistance = ctx.Rbs_SNIP * ctx.ConnectorGrossArea * ctx.GammaB_ShearSNIP * ctx.PhiBoltTensionShear;
		}

		/// <summary>
		/// Bolt's design bearing resistance
		/// </summary>
		private void BoltBearingResistanceCheck()
        {
            var decisivePlate = DecisivePlate.NotDetermined;
            // Starting at double.MaxValue lets the first plate with a finite ratio become
            // decisive. If no plate qualifies, the plate stays NotDetermined and the bearing
            // fields keep their previous values.
            double decisiveCapacity = double.MaxValue;
            // This is passed by ref to every GetGamaB_Bearing call, and its Results afterwards
            // decide whether the current plate gets a bearing resistance.
            DetailingChecksBolt detailingChecks = default;

            for (int i = 0; i < AllConnectedPlates.Count; i++)
            {
                // EdgeDistances, InterDistances and BoltBearForces are indexed by plate position.
                // They must hold at least one entry per connected plate, in the same order.
                var edgeDistance = ctx.EdgeDistances[i];
                var interDistance = ctx.InterDistances[i];
                IOpenPlate plate = AllConnectedPlates[i].Plate;

                // Only Russian steel materials carry the data needed for bearing strength, so any
                // other material stops the whole check.
                if (!(plate.Material is IMatSteelRUS material))
                {
                    throw new InvalidCastException();
                }

                var decisivePlateLocal = DecisivePlate.FromPlate(plate, ConnectorCalculatorHelper.IsHoleInPlateSlotted(Connector, plate));
                double boltDesignBearingStrength = GenericCalculatorSNIP.GetPlateDesignBearingStrength(decisivePlateLocal.UltimateStrength, AccuracyClassSNIP, material);
                double GammaB_Bearing = GenericCalculatorSNIP.GetGamaB_Bearing(Connector, edgeDistance, interDistance, decisivePlateLocal.YieldStrength, NumOfBolts, AccuracyClassSNIP, ref detailingChecks);

                if (detailingChecks.Results.Count != 0)
                {
                    // The container is created lazily, so null means no plate has produced a
                    // detailing error.
                    if (ctx.BearingDetailingErrorsSNIP == null)
                    {
                        ctx.BearingDetailingErrorsSNIP = new DetailingChecksBolt(Connector);
                    }

                    foreach (IDetailingCheck detailingCheck in detailingChecks.Results)
                    {
                        detailingCheck.TargetElementName = plate.Name;
                        ctx.BearingDetailingErrorsSNIP?.AppendDetailingCheck(detailingCheck);
                    }
                }
                else
                {
					// For example, Rbp = 450, d = 20, t = 10, gamma_b = 0.9 and phi = 1.0 give 450
					// · 20 · 10 · 0.9 = 81000.
					double boltBearingResistance = boltDesignBearingStrength * ctx.ConnectorDiameter * decisivePlateLocal.Thickness * GammaB_Bearing * ctx.PhiBoltTensionShear;
                    ctx.BoltBearingResistancesByPlateID.Add(plate.UniqueId, boltBearingResistance);

					// The plate with the smallest resistance-to-force reserve governs. A zero
					// bearing force gives an infinite ratio, so that plate never becomes decisive.
					if (boltBearingResistance / ctx.BoltBearForces[i] < decisiveCapacity)
					{
						decisiveCapacity = boltBearingResistance / ctx.BoltBearForces[i];

						//Fill check result
						ctx.BoltBearingResistance = boltBearingResistance;
						ctx.BoltBearingForce = ctx.BoltBearForces[i];
                        ctx.Rbp_SNIP = boltDesignBearingStrength;
                        ctx.GammaB_BearingSNIP = GammaB_Bearing;
						decisivePlate = decisivePlateLocal;
					}
				}
			}

            ctx.BearingDecisivePlate = decisivePlate;

            // A detailing error on any plate invalidates the whole bearing result, even for plates
            // that were computed. BoltBearingResistancesByPlateID keeps its entries.
            if (ctx.BearingDetailingErrorsSNIP != null && ctx.BearingDetailingErrorsSNIP.Results.Count != 0)
            {
                PurgeBearingValues();
            }
		}

        /// <summary>
        /// Calculates the unity check of bolt tension
        /// </summary>
        private void UnityCheckTensionExt()
        {
            ctx.UnityCheckTension = ctx.BoltTensionForce / ctx.BoltTensionResistance;
        }

		/// <summary>
		/// Calculates the unity check of bolt shear
		/// </summary>
		private void UnityCheckShearExt()
        {
			ctx.UnityCheckShear = ctx.BoltShearForce / ctx.BoltShearResistance;
			ctx.UnityCheckBearing = ctx.BoltBearingForce / ctx.BoltBearingResistance;

			ctx.UnityCheckShearMax = Math.Max(ctx.UnityCheckShear, ctx.UnityCheckBearing);
		}

        /// <summary>
        /// Calculates the unity check of bolt tension and shear interaction
        /// </summary>
        private void InteractionTensionShearExt()
        {
            // Bearing is left out of the interaction. For example, tension and shear ratios of 0.6
            // and 0.8 give sqrt(0.36 + 0.64) = 1.0, which still passes.
            ctx.InteractionTensionShear = Math.Sqrt(Math.Pow(ctx.BoltTensionForce / ctx.BoltTensionResistance, 2.0) + Math.Pow(ctx.BoltShearForce / ctx.BoltShearResistance, 2.0));
        }

        /// <summary>
        /// Sets the max unity check
        /// </summary>
        private void MaxUnityCheckExt()
        {
            ctx.MaxUnityCheck = new double[] { ctx.UnityCheckTension, ctx.UnityCheckShearMax, ctx.InteractionTensionShear }.Max();
        }

        /// <summary>
        /// Sets the check status (Success/Fail)
        /// </summary>
        private void CheckStatusExt()
        {
            // The check fails on a unity above 1.0 or on any bearing detailing error. Exactly 1.0
            // passes.
            ctx.CheckStatus = ctx.MaxUnityCheck > 1.0 || (ctx.BearingDetailingErrorsSNIP != null && ctx.BearingDetailingErrorsSNIP.Results.Count != 0) ? false : true;
		}
	}
}
