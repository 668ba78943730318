/*
 * Runs the EN bolt checks for one connector under one load case and writes every input, factor and
 * result into the result object passed to the constructor. The constructor only stores that
 * object, the steel settings and the code edition. Initialize must be called next: it copies the
 * connector's properties, forces and beta_p into the result and keeps the plates and bearing
 * geometry for later. ExecuteChecks then computes tension, shear, bearing and punching
 * resistances, then the unity checks that divide the stored forces by them, and finally the pass
 * status. The bearing, slotted-hole and alpha_b factors branch on the 2005 or 2021 edition of EN
 * 1993-1-8, and any other edition throws.
 */
using CI.StructModel.CodeEditions;
using CI.StructModel.Libraries.Material;
using SyneLin.Connections;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.ConnectionCalculator.Helpers;
using SyneLin.ConnectionCalculator.Rules;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Check.DTO;
using PrideZa.ConnectionBasicTypes.Check.Helpers;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using ModelIConnector = SyneLin.Connections.Model.IConnector;
using ModelIOpenPlate = SyneLin.Connections.Model.IOpenPlate;
using ModelIOpenConnectorGridPart = SyneLin.Connections.Model.IOpenConnectorGridPart;

namespace PrideZa.ConnectionCheckEN.Calculators
{
    public class BoltCalculatorEN
    {
        #region Fields

        /// <summary>
        /// Result object that every step reads from and writes to, so it is both the output and the
        /// store that passes values from one check to the next.
        /// </summary>
        private readonly BoltCheckResDataExt ctx;

        private readonly SteelEN steelSettings;

        private readonly ICodeEditionData codeEditionData;

        /// <summary>
        /// Bearing geometry matched to plates by plate UniqueId; a plate with no matching entry is
        /// skipped by both the bearing check and the thin-plate validity check.
        /// </summary>
        private IList<BearingGeometryDataEN> bearingGeometryDatas;

        /// <summary>
        /// Ordered plates the bolt passes through; punching uses the first and last, and the
        /// bearing loop pairs plate i with BoltBearForces[i].
        /// </summary>
        private IList<ModelIOpenConnectorGridPart> allConnectedPlates;

        private ModelIConnector connector;

        private bool isHorizontalTying;

        #endregion Fields

        /// <summary>
        /// All three arguments are required; a null throws ArgumentNullException before anything is
        /// stored.
        /// </summary>
        public BoltCalculatorEN(
            BoltCheckResDataExt ctx,
            SteelEN steelSettings,
            ICodeEditionData codeEditionData)
        {
            ArgumentNullException.ThrowIfNull(ctx, nameof(ctx));
            ArgumentNullException.ThrowIfNull(steelSettings, nameof(steelSettings));
            ArgumentNullException.ThrowIfNull(codeEditionData, nameof(codeEditionData));

            this.ctx = ctx;
            this.steelSettings = steelSettings;
            this.codeEditionData = codeEditionData;
        }

        #region Public Methods

        public void Initialize(ModelIConnector connector,
            IList<ModelIOpenConnectorGridPart> allConnectedPlates,
            KeyValuePair<int, string> loadCase,
            BoltInternalForcesShearPlanes boltInternalForcesShearPlanes,
            CI.Geometry3D.IMatrix44 boltLCS,
            IOpenConnectorGrid connectorGrid,
            IList<BearingGeometryDataEN> bearingGeometryDatasEN,
            bool isHorizontalTying,
            IConnectorData connectorData)
        {
            // The plate list is checked before any field or result value is assigned.
            ConnectorCalculatorHelper.EnsureAtLeastTwoConnectedPlates(allConnectedPlates, nameof(Initialize));

            this.connector = connector;
            this.allConnectedPlates = allConnectedPlates;
            this.bearingGeometryDatas = bearingGeometryDatasEN;
            this.isHorizontalTying = isHorizontalTying;

            // Id and Name both come from the connector's UniqueId, and Name adds the bolt label in
            // front of it.
            ctx.Id = connector.UniqueId;
            ctx.Name = ConnectionBasicConstants.BoltLabel + connector.UniqueId;
            ctx.BoltAssemblyName = connector.Properties.BoltAssemblyName;
            ctx.LoadCaseId = loadCase.Key;
            ctx.LoadCase = loadCase.Value;
            ctx.ConnectorDiameter = connector.Properties.Diameter;
            ctx.BoreHoleDiameter = connector.Properties.BoreHole;
            ctx.ConnectorTensileArea = connector.Properties.ConnectorTensileArea;
            ctx.ConnectorFu = connector.Properties.fu;
            ctx.BoltHeadOrNutDimension = ConnectorCalculatorHelper.GetHeadMeanDimension(connector.Properties);
            ctx.BoltTensionForce = ConnectorCalculatorHelper.GetTensionForce(boltInternalForcesShearPlanes);
            ctx.BoltShearForces = ConnectorCalculatorHelper.CalculateShearForces(boltInternalForcesShearPlanes);
            ctx.ShearForcesInShearPlanes = ConnectorCalculatorHelper.GetShearForcesInShearPlanes(boltLCS, boltInternalForcesShearPlanes);
            // The decisive shear force is the largest value over all shear planes; LINQ Max throws
            // on an empty sequence, so at least one shear force is needed here.
            ctx.BoltShearForce = ctx.BoltShearForces.Max();
            ctx.BoltBearForces = ConnectorCalculatorHelper.CalculateBearForces(boltInternalForcesShearPlanes);
            ctx.NumberOfShearPlanes = boltInternalForcesShearPlanes.Count;
            ctx.ShearPlaneThread = connectorGrid.ShearPlaneThread;
            // Only BetaP is set here; AlphaV and the clearance-hole reduction are added to this
            // same object later by the shear check.
            ctx.BoltShearResistanceParametersEN = new BoltShearResistanceParametersEN()
            {
                BetaP = GenericCalculatorEN.GetFactorBetaP(connector, connectorGrid, connectorData.FillerPlates, steelSettings.Calculation.Checks.ApplyBetapInfluenceInFvRd)
            };
            // Gamma_M2 depends on the horizontal-tying flag and is shared by the tension, shear,
            // bearing and punching resistances.
            ctx.Gamma_M2_EN = GenericCalculatorEN.GetGammaM2(isHorizontalTying, steelSettings);
            ctx.GammaMfi = steelSettings.Calculation.Analysis.CodeFactors.GammaMfi;
            // Reset here; CheckStatusExt sets it to true when any connected plate is thin.
            ctx.IsAnyThinPlateInConnectedPlates = false;
            ctx.IsBoltInBending = ConnectorCalculatorHelper.IsConnectorInCollection(connector, connectorData.ConnectorsInBending);
        }

        /// <summary>
        /// Order matters: the four resistances must exist before the unity checks divide by them,
        /// ThinPlatesValidityEN must be filled before CheckStatusExt reads it, and MaxUnityCheckExt
        /// needs all three unity values before the status is set.
        /// </summary>
        public void ExecuteChecks()
        {
            BoltTensionResistanceCheck();
            BoltShearResistanceCheck();
            BoltBearingResistanceCheck();
            BoltPunchingResistanceCheck();
            ThinPlatesRangeOfValidityCheck();
            UnityCheckTensionExt();
            UnityCheckShearExt();
            InteractionTensionShearExt();
            MaxUnityCheckExt();
            CheckStatusExt();
        }

        #endregion Public Methods

        #region Check methods
        /// <summary>
        /// Shear resistance combines bolt fu, gamma_M2, beta_p from Initialize, alpha_v from the
        /// bolt grade and thread flag, the shear area chosen from tensile or gross area by the
        /// thread flag, and a clearance-hole reduction that is also stored for reporting.
        /// </summary>
        private void BoltShearResistanceCheck()
        {
            ctx.ConnectorGrossArea = connector.Properties.ConnectorGrossArea;
            ctx.BoltShearResistanceParametersEN.AlphaV = GenericCalculatorEN.GetAlphaV(connector.Properties.GradeName, ctx.ShearPlaneThread);
            ctx.ConnectorShearArea = GenericCalculatorEN.GetShearArea(ctx.ConnectorTensileArea, ctx.ConnectorGrossArea, ctx.ShearPlaneThread);

            double reductionFactorClearanceHole = GenericCalculatorEN.GetShearResistanceReductionForClearanceHole(connector);
            ctx.BoltShearResistanceParametersEN.ReductionFactorClearanceHole = reductionFactorClearanceHole;

            ctx.BoltShearResistance = GenericCalculatorEN.BoltShearResistance(
                           ctx.ConnectorFu,
                           ctx.Gamma_M2_EN,
                           ctx.BoltShearResistanceParametersEN.BetaP,
                           ctx.BoltShearResistanceParametersEN.AlphaV,
                           ctx.ConnectorShearArea,
                           reductionFactorClearanceHole);
        }

        /// <summary>
        /// Depends only on values set in Initialize plus k2, so its place at the start of
        /// ExecuteChecks is not forced by data.
        /// </summary>
        private void BoltTensionResistanceCheck()
        {
            ctx.K2_EN = GenericCalculatorEN.GetFactorK2();
            ctx.BoltTensionResistance = GenericCalculatorEN.BoltTensionResistance(
                ctx.K2_EN,
                ctx.ConnectorFu,
                ctx.ConnectorTensileArea,
                ctx.Gamma_M2_EN);
        }

        /// <summary>
        /// The helper returns the resistance together with the plate thickness and fu it used, and
        /// all three are stored for reporting.
        /// </summary>
        private void BoltPunchingResistanceCheck()
        {
            ModelIOpenPlate firstPlate = allConnectedPlates.First().Plate;
            ModelIOpenPlate secondPlate = allConnectedPlates.Last().Plate;
            BoltPunchingResults punchingResults = GenericCalculatorEN.BoltPunchingResistance(
                firstPlate,
                secondPlate,
                ctx.BoltHeadOrNutDimension,
                ctx.Gamma_M2_EN);
            ctx.BoltPunchingResistance = punchingResults.Resistance;
            ctx.PlateThicknessForPunching = punchingResults.PlateThickness;
            ctx.PlateFuForPunching = punchingResults.PlateUltimateTensileStrength;
        }

        private void BoltBearingResistanceCheck()
        {
            BoltBearingResistanceCheckWithCalculationOfAlphaB();
        }

        private void BoltBearingResistanceCheckWithCalculationOfAlphaB()
        {
            // A fresh parameters object on each run; it only receives the factors of the plate
            // that wins the decisive comparison below.
            ctx.BoltBearingResistanceParametersEN = new BoltBearingResistanceParametersEN();

            // Stays NotDetermined when no plate has bearing geometry, and then
            // BoltBearingResistance and BoltBearingForce keep whatever values the result already
            // held.
            DecisivePlate bearingDecisivePlate = DecisivePlate.NotDetermined;
            // Holds the smallest resistance-to-force ratio, which is the highest bearing
            // utilisation; starting at MaxValue lets any finite ratio win the first comparison.
            var minUtilization = double.MaxValue;
            for (int i = 0; i < allConnectedPlates.Count; i++)
            {
                ModelIOpenPlate currentPlate = allConnectedPlates[i].Plate;
                BearingGeometryDataEN bearingGeometryData = bearingGeometryDatas
                    .FirstOrDefault(b => b.RelatedPlate.UniqueId == currentPlate.UniqueId);
                if (bearingGeometryData is null)
                {
                    continue;
                }

                // Plate data for the bearing formula, built with the flag for whether this bolt's
                // hole in this plate is slotted.
                DecisivePlate decisivePlate = DecisivePlate.FromPlate(currentPlate, SyneLin.ConnectionCalculator.Helpers.ConnectorCalculatorHelper.IsHoleInPlateSlotted(connector, currentPlate));
                double e1 = bearingGeometryData.BoltEdgeDist_e1;
                double p1 = bearingGeometryData.BoltInterDist_p1;
                // Example for the 2005 edition with bolt fu 800, plate fu 360, e1 40, p1 70 and d0
                // 22: min(2.22, 0.606, 0.811, 1) gives alpha_b = 0.606.
                double factorAlphaB = GetFactorAlphaB(codeEditionData.SteelEdition, ctx.ConnectorFu, decisivePlate.UltimateStrength, e1, p1, ctx.BoreHoleDiameter);
                double e2 = bearingGeometryData.BoltEdgeDist_e2;
                double p2 = bearingGeometryData.BoltInterDist_p2;
                // Example for a plate that is not thin, with e2 35, p2 60 and d0 22: min(2.755,
                // 2.118, 2.5) gives k1 = 2.118.
                double factorK1 = GetFactorK1(e2, p2, ctx.BoreHoleDiameter, decisivePlate.Thickness);
                double factorForVeryThinPlateKt = GetFactorForVeryThinPlateKt(decisivePlate.Thickness);
                double factorForHighStrengthSteelKm = GetFactorForHighStrengthSteelKm(decisivePlate.YieldStrengthOfThinnestRange);
                bool isLimitedDeformationApplied = IsLimitedDeformationApplied(codeEditionData.SteelEdition, steelSettings);
                // AlphaBRed is 0 when limited deformation is off, so finalAlphaB uses the reduced
                // value only when it is on.
                double factorAlphaBRed = GetFactorAlphaBRed(isLimitedDeformationApplied, factorAlphaB, decisivePlate.YieldStrengthOfThinnestRange);
                double finalAlphaB = isLimitedDeformationApplied ? factorAlphaBRed : factorAlphaB;
                // Kb is computed from the unreduced alpha_b, even when the limited-deformation
                // value is used in the resistance.
                double factorForSlottedHolesKb = GetFactorForSlottedHolesKb(codeEditionData.SteelEdition, factorAlphaB, connector, currentPlate);

                double plateBoltBearingResistance = BoltBearingResistance(
                            codeEditionData.SteelEdition,
                            ctx.ConnectorDiameter,
                            decisivePlate.UltimateStrength,
                            decisivePlate.Thickness,
                            ctx.Gamma_M2_EN,
                            finalAlphaB,
                            factorK1,
                            factorForVeryThinPlateKt,
                            factorForHighStrengthSteelKm,
                            factorForSlottedHolesKb);

                // Every plate that has geometry gets an entry keyed by its id, not only the
                // decisive plate.
                ctx.BoltBearingResistancesByPlateID.Add(currentPlate.UniqueId, plateBoltBearingResistance);
                // A lower ratio means a higher utilisation. Example: resistances 120 and 90 with
                // forces 60 and 50 give ratios 2.0 and 1.8, so the second plate becomes decisive
                // and its force, resistance and factors go into the result.
                if (plateBoltBearingResistance / ctx.BoltBearForces[i] < minUtilization)
                {
                    minUtilization = plateBoltBearingResistance / ctx.BoltBearForces[i];
                    ctx.BoltBearingResistance = plateBoltBearingResistance;
                    ctx.BoltBearingForce = ctx.BoltBearForces[i];

                    var resistanceParams = ctx.BoltBearingResistanceParametersEN;
                    resistanceParams.AlphaB = factorAlphaB;
                    resistanceParams.AlphaBRed = factorAlphaBRed;
                    resistanceParams.UseLimitedDeformationsDueToBearing = isLimitedDeformationApplied;
                    resistanceParams.K1 = factorK1;
                    resistanceParams.Kt = factorForVeryThinPlateKt;
                    resistanceParams.Km = factorForHighStrengthSteelKm;
                    resistanceParams.Kb = factorForSlottedHolesKb;
                    resistanceParams.HoleType = GenericCalculatorEN.GetBoltHoleType(connector, currentPlate);
                    resistanceParams.DistanceE1 = e1;
                    resistanceParams.DistanceE2 = e2;
                    resistanceParams.SpacingP1 = p1;
                    resistanceParams.SpacingP2 = p2;
                    bearingDecisivePlate = decisivePlate;
                }
            }

            ctx.BearingDecisivePlate = bearingDecisivePlate;
        }

        /// <summary>
        /// Returns 1.0 for a hole that is not slotted. For a slotted hole, the 2005 edition uses a
        /// fixed 0.6 and the 2021 edition a helper value that depends on alpha_b.
        /// </summary>
        private static double GetFactorForSlottedHolesKb(SteelCodeEdition steelEdition, double alphaB, ModelIConnector connector, ModelIOpenPlate plate)
        {
            if (!ConnectorCalculatorHelper.IsHoleInPlateSlotted(connector, plate))
            {
                return 1.0;
            }

            return steelEdition switch
            {
                SteelCodeEdition.EN_1993_1_8_2005 => 0.6,
                SteelCodeEdition.EN_1993_1_8_2021 => GenericCalculatorEN.GetBearingResistanceReductionFactor(connector, plate, alphaB),
                _ => throw new System.Runtime.CompilerServices.SwitchExpressionException(steelEdition),
            };
        }

        /// <summary>
        /// The 2005 edition divides the distance terms by 3 and caps the result at 1. The 2021
        /// edition multiplies the fu ratio by 3 and caps at 3.
        /// </summary>
        private static double GetFactorAlphaB(SteelCodeEdition steelEdition, double boltFu, double plateFu, double e1, double p1, double boreHoleDiameter)
        {
            return steelEdition switch
            {
                SteelCodeEdition.EN_1993_1_8_2005 => new[] { boltFu / plateFu, e1 / 3 / boreHoleDiameter, p1 / 3 / boreHoleDiameter - 0.25, 1 }.Min(),
                SteelCodeEdition.EN_1993_1_8_2021 => new[] { e1 / boreHoleDiameter, p1 / boreHoleDiameter - 0.5, 3 * boltFu / plateFu, 3 }.Min(),
                _ => throw new System.Runtime.CompilerServices.SwitchExpressionException(steelEdition),
            };
        }

        /// <summary>
        /// Example: alpha_b 2.4 below S460 gives 0.8 × 2.4 = 1.92; at S460 or higher, 1.0 × 2.4 is
        /// capped to 2.0.
        /// </summary>
        private static double GetFactorAlphaBRed(bool isLimitedDeformationApplied, double alphaB, double yieldStrengthOfThinnestRange)
        {
            if (!isLimitedDeformationApplied)
            {
                return 0.0;
            }

            double factor = GenericCalculatorEN.IsSteelGradeS460OrHigher(yieldStrengthOfThinnestRange) ? 1.0 : 0.8;
            double alphaBRed = factor * alphaB;
            return Math.Min(alphaBRed, 2.0);
        }

        /// <summary>
        /// True only for the 2021 edition with the limited-deformation setting switched on.
        /// </summary>
        private static bool IsLimitedDeformationApplied(SteelCodeEdition steelEdition, SteelEN steelSettings)
        {
            return steelEdition == SteelCodeEdition.EN_1993_1_8_2021 && steelSettings.Calculation.Checks.UseLimitedDeformationsDueToBearing;
        }

        /// <summary>
        /// Thin plates get a fixed 2.5. Otherwise k1 is the smallest of the edge term, the spacing
        /// term and 2.5; the locals named k2 and k3 are just those two candidates.
        /// </summary>
        private static double GetFactorK1(double e2, double p2, double boreHoleDiameter, double plateThickness)
        {
            if (GenericCalculatorEN.IsThinPlate(plateThickness))
            {
                return 2.5;
            }

            double k2 = 2.8 * e2 / boreHoleDiameter - 1.7;
            double k3 = 1.4 * p2 / boreHoleDiameter - 1.7;
            return new[] { k2, k3, 2.5 }.Min();
        }

        /// <summary>
        /// Example: thickness 0.001 gives (0.8 × 1 + 1.5) / 2.5 = 0.92. At the 0.00125 tolerance
        /// the formula gives exactly 1.0, which matches the value returned above it.
        /// </summary>
        private static double GetFactorForVeryThinPlateKt(double plateThickness)
        {
            // very thin plate
            const double thinPlateTolerance = 0.00125;
            if (GenericCalculatorEN.IsThinPlate(plateThickness) && plateThickness <= thinPlateTolerance)
            {
                return (0.8 * (plateThickness * 1000) + 1.5) / 2.5;
            }

            return 1.0;
        }

        /// <summary>
        /// Uses the yield strength of the thinnest range to pick 0.9 for S460 or higher grades.
        /// </summary>
        private static double GetFactorForHighStrengthSteelKm(double yieldStrengthOfThinnestRange)
        {
            if (GenericCalculatorEN.IsSteelGradeS460OrHigher(yieldStrengthOfThinnestRange))
            {
                return 0.9;
            }

            return 1.0;
        }

        /// <summary>
        /// Both editions multiply kb, alpha_b, kt, plate fu, d and t and divide by gamma_M2. The
        /// 2005 edition adds k1 and ignores km, while the 2021 edition adds km and ignores k1.
        /// </summary>
        private static double BoltBearingResistance(
            SteelCodeEdition steelEdition,
            double diameter,
            double plateUltimateTensileStrength,
            double plateThickness,
            double gammaM2,
            double alphaB,
            double k1,
            double factorForVeryThinPlateKt,
            double factorForHighStrengthSteelKm,
            double factorForSlottedHoleKb)
        {
            return steelEdition switch
            {
                SteelCodeEdition.EN_1993_1_8_2005 => (factorForSlottedHoleKb * k1 * alphaB * factorForVeryThinPlateKt * plateUltimateTensileStrength * diameter * plateThickness) / gammaM2,
                SteelCodeEdition.EN_1993_1_8_2021 => (factorForSlottedHoleKb * factorForHighStrengthSteelKm * alphaB * factorForVeryThinPlateKt * plateUltimateTensileStrength * diameter * plateThickness) / gammaM2,
                _ => throw new System.Runtime.CompilerServices.SwitchExpressionException(steelEdition),
            };
        }

        /// <summary>
        /// Rebuilt on each run; only thin plates with bearing geometry get an entry. Example: d0 22
        /// gives limits of 22 for e1, 33 for e2 and 66 for p1 and p2.
        /// </summary>
        private void ThinPlatesRangeOfValidityCheck()
        {
            ctx.ThinPlatesValidityEN = new List<ThinPlateValidity>();
            foreach (var plate in allConnectedPlates)
            {
                if (!GenericCalculatorEN.IsThinPlate(plate.Plate.Thickness))
                {
                    continue;
                }

                BearingGeometryDataEN bearingGeometryData = bearingGeometryDatas.FirstOrDefault(x => x.RelatedPlate.UniqueId == plate.Plate.UniqueId);
                if (bearingGeometryData is null)
                {
                    continue;
                }

                ThinPlateValidity criteria = new ThinPlateValidity(plate.Plate.Name);
                criteria.AddValidityCriterion(new ThinPlateValidityDistance(
                    $"e_1", "1.0 \\cdot d_0", bearingGeometryData.BoltEdgeDist_e1, 1 * ctx.BoreHoleDiameter));
                criteria.AddValidityCriterion(new ThinPlateValidityDistance(
                    $"e_2", "1.5 \\cdot d_0", bearingGeometryData.BoltEdgeDist_e2, 1.5 * ctx.BoreHoleDiameter));
                criteria.AddValidityCriterion(new ThinPlateValidityDistance(
                    $"p_1", "3.0 \\cdot d_0", bearingGeometryData.BoltInterDist_p1, 3 * ctx.BoreHoleDiameter));
                criteria.AddValidityCriterion(new ThinPlateValidityDistance(
                    $"p_2", "3.0 \\cdot d_0", bearingGeometryData.BoltInterDist_p2, 3 * ctx.BoreHoleDiameter));
                // Besides the four distances, each thin plate is checked against a thickness limit
                // of 0.00075 and an fu limit of 550e6.
                criteria.AddValidityCriterion(new ThinPlateValidityThickness(
                    $"t", plate.Plate.Thickness, 0.00075));
                // Plate fu is read for the plate's own thickness.
                criteria.AddValidityCriterion(new ThinPlateValidityStrength(
                    $"f_u", plate.Plate.Material.AsSteel().GetFu(plate.Plate.Thickness), 550 * 1E6));
                ctx.ThinPlatesValidityEN.Add(criteria);
            }
        }

        /// <summary>
        /// Tension is checked against the smaller of bolt tension and punching resistance. Example:
        /// 20 / min(100, 80) = 0.25.
        /// </summary>
        private void UnityCheckTensionExt()
        {
            ctx.UnityCheckTension = ctx.BoltTensionForce /
                Math.Min(ctx.BoltTensionResistance, ctx.BoltPunchingResistance);
        }

        /// <summary>
        /// The shear result is the worse of bolt shear and plate bearing.
        /// </summary>
        private void UnityCheckShearExt()
        {
            ctx.UnityCheckShear = ctx.BoltShearForce / ctx.BoltShearResistance;
            ctx.UnityCheckBearing = ctx.BoltBearingForce / ctx.BoltBearingResistance;
            ctx.UnityCheckShearMax = Math.Max(ctx.UnityCheckShear, ctx.UnityCheckBearing);
        }

        /// <summary>
        /// Example: shear 30 / 60 = 0.5 plus tension 50 / (1.4 × 100) ≈ 0.357 gives 0.857.
        /// </summary>
        private void InteractionTensionShearExt()
        {
            ctx.InteractionTensionShear = ctx.BoltShearForce / ctx.BoltShearResistance +
                ctx.BoltTensionForce / (1.4 * ctx.BoltTensionResistance);
        }

        private void MaxUnityCheckExt()
        {
            ctx.MaxUnityCheck = new[] { ctx.UnityCheckTension, ctx.UnityCheckShearMax, ctx.InteractionTensionShear }.Max();
        }

        /// <summary>
        /// Passes when the governing ratio is at most 1; if any plate is thin, the bolt and plate
        /// validity limits must also hold.
        /// </summary>
        private void CheckStatusExt()
        {
            ctx.CheckStatus = ctx.MaxUnityCheck <= 1;
            if (allConnectedPlates.Any(x => GenericCalculatorEN.IsThinPlate(x.Plate.Thickness)))
            {
                ctx.IsAnyThinPlateInConnectedPlates = true;
                UpdateCheckStatusForThinPlates();
            }
        }

        private void UpdateCheckStatusForThinPlates()
        {
            // The &= keeps a failure from the unity checks, so thin-plate limits can only turn a
            // pass into a fail.
            ctx.CheckStatus &= IsBoltInThinPlatesValid() && AreThinPlatesValid();
        }

        private bool IsBoltInThinPlatesValid()
        {
            // Thin-plate rules also need a bolt diameter of at least 0.006 and a bolt fu of at
            // most 1e9.
            bool isDiameterValid = CI.Extension.IsGreaterOrEqual(ctx.ConnectorDiameter, 0.006);
            bool isStrengthValid = CI.Extension.IsLesserOrEqual(ctx.ConnectorFu, 1e9);
            return isDiameterValid && isStrengthValid;
        }

        private bool AreThinPlatesValid()
        {
            // TrueForAll returns true on an empty list, so thin plates skipped for lack of
            // geometry do not fail the check.
            return ctx.ThinPlatesValidityEN.TrueForAll(x => x.AreAllCriteriaValid());
        }

        #endregion Check methods
    }
}
