using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using SyneLin.Connections.Model;
using SyneLin.ConnectionCalculator.Helpers;
using SyneLin.ConnectionCalculator.Rules;


namespace PrideZa.ConnectionCheckSNIP
{
    /// <summary>
    /// Class for PreloadedBolt check and its extended calculations
    /// </summary>
    public class PreBoltCalculatorSNIP
    {
		/// <summary>
		/// Ctx  for PreloadedBolt check results
		/// </summary>
		private readonly PreloadedBoltCheckResDataExt ctx;

        /// <summary>
        /// SteelRU settings for calculation of PreloadedBolt check
        /// </summary>
        private readonly SteelRU steelSettings;

        /// <summary>
        /// Initializes a new instance of the <see cref="PreBoltCalculatorSNIP" /> class.
        /// </summary>
        /// <param name="ctx">
        /// Ctx for PreloadedBolt check results
        /// </param>
        /// <param name="steelSettings">
        /// SteelRU settings for calculation of PreloadedBolt check
        /// </param>
        public PreBoltCalculatorSNIP(PreloadedBoltCheckResDataExt ctx, SteelRU steelSettings)
        {
            System.ArgumentNullException.ThrowIfNull(ctx, nameof(ctx));
            System.ArgumentNullException.ThrowIfNull(steelSettings, nameof(steelSettings));

            this.ctx = ctx;
            this.steelSettings = steelSettings;
        }

        /// <summary>
        /// Initializes all required data
        /// </summary>
        public void Initialize(IConnector connector, KeyValuePair<int, string> loadCase, BoltInternalForcesShearPlanes boltInternalForcesShearPlanes, double gammaB_SNIP)
        {
            ctx.Id = connector.UniqueId;
			ctx.Name = ConnectionBasicConstants.BoltLabel + connector.UniqueId;
            ctx.BoltAssemblyName = connector.Properties.BoltAssemblyName;

            ctx.LoadCaseId = loadCase.Key;
            ctx.LoadCase = loadCase.Value;

            // bolt design tension
            ctx.BoltTensionForce = ConnectorCalculatorHelper.GetTensionForce(boltInternalForcesShearPlanes);

            // bolt design shear force
            ctx.BoltShearForces = ConnectorCalculatorHelper.CalculateShearForces(boltInternalForcesShearPlanes);
            // The largest shear among the planes governs.
            ctx.BoltShearForce = ctx.BoltShearForces.Max();

            // bolt fu
            ctx.ConnectorFu = connector.Properties.fu;
            ctx.ConnectorTensileArea = connector.Properties.ConnectorTensileArea;
            ctx.ConnectorBoreHole = connector.Properties.BoreHole;
            ctx.ConnectorDiameter = connector.Properties.Diameter;

            // Gamma_b is supplied by the caller, not derived here from the bolt count as in the
            // ordinary bolt check.
            ctx.SlipGammaB_SNIP = gammaB_SNIP;
            ctx.PhiBoltTensionShear = steelSettings.Calculation.Analysis.CodeFactors.ServiceFactorGammaC;
            ctx.SlipResistanceCoeff = steelSettings.CalculationCommon.Analysis.AnalysisGeneral.FrictionCoefficientInSlipResistance;
            ctx.NumberOfShearPlanes = boltInternalForcesShearPlanes.Count();

            GetFactors();
        }

        /// <summary>
        /// Gets the Factors
        /// </summary>
        private void GetFactors()
        {
            // Delta is the hole clearance. For example, a 22 hole with a 20 bolt gives 2, and it
            // selects the tightening coefficient gamma_h.
            double Delta = ctx.ConnectorBoreHole - ctx.ConnectorDiameter;
            ctx.SlipGammaH_SNIP = GenericCalculatorSNIP.GetBoltTighteningCoeff(Delta, steelSettings.Calculation.Analysis.AnalysisGeneral.PreloadedBoltsLoadType, ctx.SlipResistanceCoeff);
        }

        /// <summary>
        /// Executes all required calculations for PreloadedBolt check
        /// </summary>
        public void ExecuteChecks()
        {
            BoltShearResistanceCheck();
            UnityCheckShearExt();
            MaxUnityCheckExt();
            CheckStatusExt();
        }

        /// <summary>
        /// Calculates the design bolt shear friction resistance
        /// </summary>
        public void BoltShearResistanceCheck()
        {
            ctx.DesignPreloadStrength   = GenericCalculatorSNIP.GetPreloadedForce(ctx.ConnectorFu, 1);
            ctx.BoltPreloadedForce      = ctx.DesignPreloadStrength * ctx.ConnectorTensileArea;
            // For example, Rbh = 770, A = 245, mu = 0.42 and gamma_h = 1.12 give 770 · 245 · 0.42
            // / 1.12 ≈ 70744.
            ctx.Qbh                     = ctx.DesignPreloadStrength * ctx.ConnectorTensileArea * ctx.SlipResistanceCoeff / ctx.SlipGammaH_SNIP;
            
            // Only positive tension reduces slip resistance. Zero or compressive force keeps the
            // full gamma_b.
            if (ctx.BoltTensionForce > 0.0) // tension force
            {
                // The reduction is linear in tension over preload. A quarter of the preload with
                // gamma_b = 1.0 gives 0.75. Tension at or above the preload clamps the factor to
                // 0, so the resistance is zero and the unity becomes infinite or NaN.
                ctx.SlipGammaBtens_SNIP = Math.Max(ctx.SlipGammaB_SNIP * (1.0 - ctx.BoltTensionForce / ctx.BoltPreloadedForce), 0.0);
                ctx.BoltShearResistance = ctx.Qbh * ctx.SlipGammaBtens_SNIP * ctx.PhiBoltTensionShear;
            }
            else
            {
                ctx.BoltShearResistance = ctx.Qbh * ctx.SlipGammaB_SNIP * ctx.PhiBoltTensionShear;
            }
        }

        /// <summary>
        /// Calculates the unity check of bolt shear
        /// </summary>
        public void UnityCheckShearExt()
        {
            ctx.UnityCheckShear = ctx.BoltShearForce / ctx.BoltShearResistance;
        }

        /// <summary>
        /// Sets the max unity check
        /// </summary>
        public void MaxUnityCheckExt()
        {
            ctx.MaxUnityCheck = ctx.UnityCheckShear;
        }

        /// <summary>
        /// Sets the check status (Success/Fail)
        /// </summary>
        public void CheckStatusExt()
        {
            // Unlike the other checks, this comparison is strict, so a unity of exactly 1.0 fails.
            ctx.CheckStatus = ctx.MaxUnityCheck < 1.0;
        }
    }
}
