/*
 * Checks one preloaded bolt for one load case and records inputs, intermediate factors and results
 * in the result object given to the constructor. Initialize must run first: it validates and
 * stores the connected plates, takes tension and per-plane shear forces and connector properties,
 * and reads friction, pretension and partial factors from the steel settings. ExecuteChecks
 * computes the tension, punching and slip resistances, then the tension and shear ratios, then
 * their maximum and a pass flag. Most of the formulas are delegated to GenericCalculatorEN.
 */
using SyneLin.Connections.Model;
using SyneLin.ConnectionCalculator.Helpers;
using SyneLin.ConnectionCalculator.Rules;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.ConnectionCheckEN.Calculators
{
    /// <summary>
    /// Like the pin calculator, it writes all output into ctx instead of returning values.
    /// </summary>
    public class PreBoltCalculatorEN
    {
        private readonly PreloadedBoltCheckResDataExt ctx;
        private readonly SteelEN steelSettings;
        /// <summary>
        /// Read from settings in Initialize and used only when computing the preloading force; it
        /// is kept in a field rather than on ctx.
        /// </summary>
        private double pretensionForceFactor;
        /// <summary>
        /// The first and last entries of this list are used as the outer plates for punching.
        /// </summary>
        private IList<IOpenConnectorGridPart> allConnectedPlates;
        /// <summary>
        /// Used in Initialize to choose GammaM2 through GenericCalculatorEN.GetGammaM2.
        /// </summary>
        private bool isHorizontalTying;

        public PreBoltCalculatorEN(PreloadedBoltCheckResDataExt ctx, SteelEN steelSettings)
        {
            ArgumentNullException.ThrowIfNull(ctx);
            ArgumentNullException.ThrowIfNull(steelSettings);

            this.ctx = ctx;
            this.steelSettings = steelSettings;
        }

        public void Initialize(
            IConnector connector,
            IList<IOpenConnectorGridPart> allConnectedPlates,
            KeyValuePair<int, string> loadCase,
            BoltInternalForcesShearPlanes boltInternalForcesShearPlanes,
            bool isHorizontalTying)
        {
            // Rejects lists with fewer than two plates, so First and Last in the punching check
            // can refer to distinct entries.
            ConnectorCalculatorHelper.EnsureAtLeastTwoConnectedPlates(allConnectedPlates, nameof(Initialize));
            this.allConnectedPlates = allConnectedPlates;
            this.isHorizontalTying = isHorizontalTying;
            ctx.Id = connector.UniqueId;
            ctx.Name = ConnectionBasicConstants.BoltLabel + connector.UniqueId;
            ctx.BoltAssemblyName = connector.Properties.BoltAssemblyName;
            ctx.LoadCaseId = loadCase.Key;
            ctx.LoadCase = loadCase.Value;

            ctx.BoltTensionForce = ConnectorCalculatorHelper.GetTensionForce(boltInternalForcesShearPlanes);

            ctx.BoltShearForces = ConnectorCalculatorHelper.CalculateShearForces(boltInternalForcesShearPlanes);
            ctx.BoltShearForce = ctx.BoltShearForces.Max();
            // One shear plane for each entry in the internal-forces collection.
            ctx.NumberOfShearPlanes = boltInternalForcesShearPlanes.Count;

            ctx.ConnectorFu = connector.Properties.fu;
            ctx.ConnectorTensileArea = connector.Properties.ConnectorTensileArea;
            ctx.BoltHeadOrNutDimension = ConnectorCalculatorHelper.GetHeadMeanDimension(connector.Properties);

            pretensionForceFactor = steelSettings.Calculation.Analysis.AnalysisGeneral.PretensionForceFactorK;
            ctx.SlipResistanceCoeff = steelSettings.CalculationCommon.Analysis.AnalysisGeneral.FrictionCoefficientInSlipResistance;
            ctx.Gamma_M2_EN = GenericCalculatorEN.GetGammaM2(isHorizontalTying, steelSettings);
            ctx.Gamma_M3_EN = steelSettings.Calculation.Analysis.CodeFactors.GammaM3;
            ctx.IsAnyHoleSlotted = connector.IsAnySlottedHole();
        }

        /// <summary>
        /// Resistances must precede the ratios that divide by them, and the maximum must precede
        /// the status that reads it.
        /// </summary>
        public void ExecuteChecks()
        {
            BoltTensionResistanceCheck();
            BoltPunchingResistanceCheck();
            PreloadedBoltShearResistanceCheck();

            UnityCheckTensionExt();
            UnityCheckShearExt();

            MaxUnityCheckExt();
            CheckStatusExt();
        }

        private void BoltTensionResistanceCheck()
        {
            ctx.K2_EN = GenericCalculatorEN.GetFactorK2();
            ctx.BoltTensionResistance = GenericCalculatorEN.BoltTensionResistance(ctx.K2_EN, ctx.ConnectorFu, ctx.ConnectorTensileArea, ctx.Gamma_M2_EN);
        }

        private void BoltPunchingResistanceCheck()
        {
            // If Initialize has not run, allConnectedPlates is null and First throws.
            IOpenPlate connectedPlateTop = allConnectedPlates.First().Plate;
            IOpenPlate connectedPlateBottom = allConnectedPlates.Last().Plate;

            BoltPunchingResults results = GenericCalculatorEN.BoltPunchingResistance(connectedPlateTop, connectedPlateBottom, ctx.BoltHeadOrNutDimension, ctx.Gamma_M2_EN);
            ctx.BoltPunchingResistance = results.Resistance;
            ctx.PlateThicknessForPunching = results.PlateThickness;
            ctx.PlateFuForPunching = results.PlateUltimateTensileStrength;
        }

        private void PreloadedBoltShearResistanceCheck()
        {
            ctx.Ks_EN = GenericCalculatorEN.GetFactorKs(ctx.IsAnyHoleSlotted);
            ctx.NumberOfFrictionSurfaces = 1; // this value in EN codes is fixed to 1. In ACI and AISC can be change to 2 if there is shear on both faying surfaces

            // The preloading force is also an input to the slip resistance below, together with
            // the applied tension, so it must be set first.
            ctx.BoltPreloadingForce = GenericCalculatorEN.PreloadedBoltPretensionForce(pretensionForceFactor, ctx.ConnectorFu, ctx.ConnectorTensileArea);
            ctx.BoltShearResistance = GenericCalculatorEN.PreloadedBoltShearResistance(
                ctx.IsAnyHoleSlotted,
                ctx.NumberOfFrictionSurfaces,
                ctx.SlipResistanceCoeff,
                ctx.BoltPreloadingForce,
                ctx.BoltTensionForce,
                ctx.Gamma_M3_EN
            );
        }

        private void UnityCheckTensionExt()
        {
            // Tension is checked against the smaller of the bolt tension and punching resistances.
            // Example: 141 kN and 200 kN give 141 kN as the divisor.
            ctx.UnityCheckTension = ctx.BoltTensionForce / Math.Min(ctx.BoltTensionResistance, ctx.BoltPunchingResistance);
        }

        private void UnityCheckShearExt()
        {
            ctx.UnityCheckShear = ctx.BoltShearForce / ctx.BoltShearResistance;
        }

        private void MaxUnityCheckExt()
        {
            // Only the tension and shear ratios feed the maximum; no combined tension-shear ratio
            // is included.
            ctx.MaxUnityCheck = new[] { ctx.UnityCheckTension, ctx.UnityCheckShear }.Max();
        }

        private void CheckStatusExt()
        {
            // A maximum of exactly 1.0 still passes.
            ctx.CheckStatus = ctx.MaxUnityCheck <= 1.0;
        }
    }
}
