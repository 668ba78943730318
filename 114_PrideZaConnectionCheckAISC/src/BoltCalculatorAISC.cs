/*
 * Runs the AISC bolt checks for one connector and one load case. These cover tension, pull-out
 * through the outer plates, shear with filler reduction, bearing and tearout in each connected
 * plate, and the tension–shear interaction. Initialize keeps the connector, plate list and filler
 * ids on the instance and fills ctx with forces and geometry. ExecuteChecks then runs its steps in
 * a fixed order, where later steps read values that earlier steps put in ctx. The LRFD/ASD subcode
 * object supplies coefficients and design resistances, while nominal strengths come from
 * GenericCalculatorAISC. The plate list, EdgeDistances and BoltBearForces are indexed together, so
 * they must share length and order.
 */
using CI.Analysis;
using CI.Geometry3D;
using CI.StructModel.CodeEditions;
using SyneLin.Connections.Model;
using SyneLin.ConnectionCalculator.Helpers;
using SyneLin.ConnectionCalculator.Rules;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Check.DTO;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.ConnectionCheckAISC;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.ConnectionCheckAISC
{
	public class BoltCalculatorAISC
    {
        private readonly BoltCheckResDataExt ctx;
        private readonly SteelUS steelSettings;
        /// <summary>
        /// Chosen once from the design subcode. All design resistances and the interaction value
        /// pass through it.
        /// </summary>
        private readonly PrideZa.ConnectionCheckAISC.Calculators_Refactored.IBoltSubcodeChecksAISC boltSubcodeCalculatorAISC;

        private IConnector Connector { get; set; }
        private IList<IOpenConnectorGridPart> AllConnectedPlates { get; set; }
        private IList<int> FillerPlatesIds { get; set; }

        public BoltCalculatorAISC(BoltCheckResDataExt ctx, SteelCodeEdition designSubcode, SteelUS steelSettings)
        {
            ArgumentNullException.ThrowIfNull(ctx);
            ArgumentNullException.ThrowIfNull(steelSettings);

            this.ctx = ctx;
            this.steelSettings = steelSettings;
            boltSubcodeCalculatorAISC = AiscSubcodeChecksFactory.GetChecks<PrideZa.ConnectionCheckAISC.Calculators_Refactored.IBoltSubcodeChecksAISC>(designSubcode);
        }

        public void Initialize(IConnector connector, IList<IOpenConnectorGridPart> allConnectedPlates, KeyValuePair<int, string> loadCase, BoltInternalForcesShearPlanes boltInternalForcesShearPlanes, IMatrix44 boltLCS, IOpenConnectorGrid connectorGrid, IList<double> edgeDistances, IConnectorData connectorData)
        {
            AllConnectedPlates = allConnectedPlates;
            Connector = connector;
            FillerPlatesIds = connectorData.FillerPlates;

            ctx.LoadCaseId = loadCase.Key;
            ctx.LoadCase = loadCase.Value;
            ctx.Id = connector.UniqueId;
            // The name is the shared bolt label followed by the connector's unique id.
            ctx.Name = $"{ConnectionBasicConstants.BoltLabel}{connector.UniqueId}";
            ctx.BoltAssemblyName = connector.Properties.BoltAssemblyName;
            ctx.ConnectorDiameter = connector.Properties.Diameter;
            ctx.BoltTensionForce = ConnectorCalculatorHelper.GetTensionForce(boltInternalForcesShearPlanes);
            ctx.BoltShearForces = ConnectorCalculatorHelper.CalculateShearForces(boltInternalForcesShearPlanes);
            ctx.ShearForcesInShearPlanes = ConnectorCalculatorHelper.GetShearForcesInShearPlanes(boltLCS, boltInternalForcesShearPlanes);
            // The governing shear is the largest of the per-plane shear forces.
            ctx.BoltShearForce = ctx.BoltShearForces.Max();
            ctx.BoltBearForces = ConnectorCalculatorHelper.CalculateBearForces(boltInternalForcesShearPlanes);
            ctx.EdgeDistances = edgeDistances;
            // There is one shear plane per entry in the internal-force collection.
            ctx.NumberOfShearPlanes = boltInternalForcesShearPlanes.Count;
            ctx.ConnectorTensileArea = connector.Properties.ConnectorTensileArea;
            ctx.ConnectorGrossArea = connector.Properties.ConnectorGrossArea;
            ctx.ShearPlaneThread = connectorGrid.ShearPlaneThread;
            ctx.BoltShearType = connectorGrid.ApplyInteractionBolt;
            ctx.IsBoltInBending = ConnectorCalculatorHelper.IsConnectorInCollection(connector, connectorData.ConnectorsInBending);
            ctx.BoltHeadOrNutDimension = ConnectorCalculatorHelper.GetHeadMeanDimension(connector.Properties);
        }

        /// <summary>
        /// Coefficients come first so the resistance checks can use them. FillerPlatesReduction
        /// runs before the shear check, so ShearReductionFactor is already in ctx. All resistances
        /// exist before the unity checks, and MaxUnityCheck needs all three utilizations.
        /// </summary>
        public void ExecuteChecks()
        {
            GetSubcodeCoefficient();
            GetMaterialProp();
            BoltTensionResistanceCheck();
            BoltTensionPullOutResistanceCheck();
            FillerPlatesReduction();
            BoltShearResistanceCheck();
            BoltBearingResistanceCheck();
            UnityCheckTensionExt();
            UnityCheckShearExt();
            InteractionTensionShearExt();
            MaxUnityCheckExt();
            CheckStatusExt();
        }
        
        void GetMaterialProp()
        {
            var gradeName = Connector.Properties.GradeName;
            // Fnt and Fnv start from the grade name and the connector's fu. Fnv also depends on
            // whether threads lie in the shear plane.
            ctx.Fnt = GenericCalculatorAISC.Fnt(gradeName, Connector.Properties.fu);
            // Both table flags come from the same grade-name lookup.
            ctx.IsFntTableValue = GenericCalculatorAISC.HasTableStrengthValues(gradeName);
            ctx.Fnv = GenericCalculatorAISC.Fnv(gradeName, Connector.Properties.fu, ctx.ShearPlaneThread);
            ctx.IsFnvTableValue = GenericCalculatorAISC.HasTableStrengthValues(gradeName);
        }

        void GetSubcodeCoefficient()
        {
            boltSubcodeCalculatorAISC.GetCoefficients(ctx, steelSettings);
        }

        void BoltTensionResistanceCheck()
        {
            boltSubcodeCalculatorAISC.BoltTensionResistanceCheck(ctx);
        }

        void BoltTensionPullOutResistanceCheck()
        {
            // Pull-out uses only the first and last plates in the list, so the list must not be
            // empty.
            var firsPlate = AllConnectedPlates[0].Plate;
            var lastPlate = AllConnectedPlates[AllConnectedPlates.Count - 1].Plate;
            var boltPunchingResistanceResult = GenericCalculatorAISC.BoltTensionPullOutNominalStrength(firsPlate, lastPlate, ctx.BoltHeadOrNutDimension);

            // The nominal pull-out strength is turned into a design value by the subcode.
            // Thickness and fu are kept to report which plate decided the result.
            ctx.BoltPunchingResistance = boltSubcodeCalculatorAISC.BoltDesignTensionPullOutResistance(ctx, boltPunchingResistanceResult.Resistance);
            ctx.PlateThicknessForPunching = boltPunchingResistanceResult.PlateThickness;
            ctx.PlateFuForPunching = boltPunchingResistanceResult.PlateUltimateTensileStrength;
        }

        void BoltShearResistanceCheck()
        {
            boltSubcodeCalculatorAISC.BoltShearResistanceCheck(ctx);
        }

        /// <summary>
        /// For each plate, tearout r1 = βle·le·t·Fu and bearing r2 = βd·d·t·F, where F is Fy for a
        /// bolt in bending and Fu otherwise; the smaller value governs. Example with a standard
        /// hole and service deformation considered: βle = 1.2 and βd = 2.4, with le = 30, t = 10,
        /// Fu = 400 and d = 20. Then r1 = 144000 and r2 = 192000, so tearout governs.
        /// </summary>
        void BoltBearingResistanceCheck()
        {
            var decisivePlate = DecisivePlate.NotDetermined;
            // Tracks the smallest resistance-to-force ratio, which is the most utilized plate.
            double minBrg = double.MaxValue;

            for (int i = 0; i < AllConnectedPlates.Count; i++)
            {
                var lei = ctx.EdgeDistances[i];
                var connectedPlate = AllConnectedPlates[i].Plate;
                var currentPlate = DecisivePlate.FromPlate(connectedPlate, ConnectorCalculatorHelper.IsHoleInPlateSlotted(Connector, connectedPlate));

                var force = ctx.IsBoltInBending ? currentPlate.YieldStrength : currentPlate.UltimateStrength;
                var betaLeVal = GetCoefficientForTearoutResistance(currentPlate.IsHoleSlotted);
                var r1 = betaLeVal * lei * currentPlate.Thickness * currentPlate.UltimateStrength;

                var betaDVal = GetCoefficientForBearingResistance(currentPlate.IsHoleSlotted);
                var r2 = betaDVal * Connector.Properties.Diameter * currentPlate.Thickness * force;
                var resistance = r1 < r2 ? r1 : r2;

                // Every plate's design bearing resistance is recorded by plate id, not only the
                // governing one.
                ctx.BoltBearingResistancesByPlateID.Add(connectedPlate.UniqueId, boltSubcodeCalculatorAISC.BoltDesignBearingResistance(ctx, resistance));
                // A zero bearing force gives a ratio of +infinity for a positive resistance, so
                // that plate never governs.
                if (resistance / ctx.BoltBearForces[i] < minBrg)
                {
                    minBrg = resistance / ctx.BoltBearForces[i];
                    ctx.BoltBearingResistance = boltSubcodeCalculatorAISC.BoltDesignBearingResistance(ctx, resistance);
                    ctx.BearingForce = ctx.BoltBearForces[i];
                    ctx.BearingCriticalDist = lei;
                    ctx.TearOutCoeff = betaLeVal;
                    ctx.BearingCoeff = betaDVal;
                    decisivePlate = currentPlate;
                }
            }

            // Stays NotDetermined when no ratio fell below double.MaxValue, for example an empty
            // plate list or all-zero bearing forces. In that case the governing bearing fields in
            // ctx are not written here.
            ctx.BearingDecisivePlate = decisivePlate;
        }

        private void UnityCheckTensionExt()
        {
            // Tension utilization is taken against the lower of the bolt tension resistance and
            // the pull-out resistance.
            ctx.UnityCheckTension = ctx.BoltTensionForce / Math.Min(ctx.BoltTensionResistance, ctx.BoltPunchingResistance);
        }

        private void UnityCheckShearExt()
        {
            ctx.UnityCheckShear = ctx.BoltShearForce / ctx.BoltShearResistance;
            // Both values belong to the governing plate chosen in the bearing loop.
            ctx.UnityCheckBearing = ctx.BearingForce / ctx.BoltBearingResistance;
            ctx.UnityCheckShearMax = Math.Max(ctx.UnityCheckShear, ctx.UnityCheckBearing);
        }

        private void InteractionTensionShearExt()
        {
            boltSubcodeCalculatorAISC.InteractionTensionShear(ctx);
        }

        private void MaxUnityCheckExt()
        {
            ctx.MaxUnityCheck = new[] { ctx.UnityCheckTension, ctx.UnityCheckShearMax, ctx.InteractionTensionShear }.Max();
        }

        private void CheckStatusExt()
        {
            // A unity check of exactly 1 still passes.
            ctx.CheckStatus = ctx.MaxUnityCheck <= 1;
        }

        private void FillerPlatesReduction()
        {
            // The packing thickness is summed from the connected plates whose ids are listed as
            // fillers, and that thickness sets the shear reduction factor.
            ctx.FillerPlatesPackTh = ConnectorCalculatorHelper.GetPackingThickness(AllConnectedPlates, FillerPlatesIds);
            ctx.ShearReductionFactor = GenericCalculatorAISC.GetFillerReductionFactor(ctx.FillerPlatesPackTh);
        }

        /// <summary>
        /// Slotted holes give 1. Otherwise the value is 1.2 when hole deformation at service load
        /// is a design consideration, and 1.5 when it is not.
        /// </summary>
        private double GetCoefficientForTearoutResistance(bool isHoleSlotted)
        {
            if (isHoleSlotted) return 1;

            return steelSettings.Calculation.Analysis.AnalysisGeneral.DeformationAtBoltHoleAtServiceLoadIsDesignConsideration ? 1.2 : 1.5;
        }

        /// <summary>
        /// Bending is tested first, so a bolt in bending gets 1.8 whatever the hole type or
        /// setting. Otherwise slotted holes give 2, and standard holes give 2.4 or 3 depending on
        /// the service-deformation setting.
        /// </summary>
        private double GetCoefficientForBearingResistance(bool isHoleSlotted)
        {
            if (ctx.IsBoltInBending) return 1.8;
            if (isHoleSlotted) return 2;
            return steelSettings.Calculation.Analysis.AnalysisGeneral.DeformationAtBoltHoleAtServiceLoadIsDesignConsideration ? 2.4 : 3;
        }
    }
}
