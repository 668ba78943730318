using System;

using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Check.Helpers;

using SyneLin.Connections.Model;

using System.Collections.Generic;



namespace PrideZa.ConnectionCheckSNIP
{
	/// <summary>
	/// Class for ConcreteBlock check and its extended calculations
	/// </summary>
	public class ConcreteBlockCalculatorSNIP
    {
		/// <summary>
		/// Ctx  for ConcreteBlock check results
		/// </summary>
		private readonly ConcreteBlockCheckResDataExt ctx;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConcreteBlockCalculatorSNIP" /> class.
        /// </summary>
        /// <param name="ctx">
        /// Ctx  for ConcreteBlock check results
        /// </param>
        public ConcreteBlockCalculatorSNIP(ConcreteBlockCheckResDataExt ctx)
        {
            System.ArgumentNullException.ThrowIfNull(ctx, nameof(ctx));

            this.ctx = ctx;
        }

        /// <summary>
        /// Initializes all required data
        /// </summary>
        public void Initialize(IConcreteBlock crtBlock, ConcreteBlockStressData crtStressData, KeyValuePair<int, string> lc)
        {
            ctx.Id              = crtBlock.UniqueId;
            ctx.Name            = crtBlock.Name;
            ctx.LoadCaseId      = lc.Key;
            ctx.LoadCase        = lc.Value;
            ctx.Name            = crtBlock.Name;
            ctx.Nsd             = crtStressData.NormalForceResultant;
            ctx.Aeff            = crtStressData.StressArea;
			ctx.Aeff2           = crtStressData.SupportingArea;
			ctx.Fck             = crtBlock.Material.Fc;

            GetFactors();
        }

        /// <summary>
        /// Gets the Factors
        /// </summary>
        private void GetFactors()
        {
            ctx.Psi_SNIP = 0.75;
            ctx.GammaB_SNIP = 1.3;

            // The factor phi b from the ratio of supporting area to stress area
            ctx.PhiB_SNIP = 0.8 * Math.Sqrt(ctx.Aeff2 / ctx.Aeff);
            // This clamps phi_b to the range [1, 2.5]. An area ratio of 4 gives 0.8 · 2 = 1.6, and
            // a ratio of 1 gives 0.8, raised to 1. An infinite ratio from a zero Aeff clamps to
            // 2.5.
            ctx.PhiB_SNIP = Math.Max(ctx.PhiB_SNIP, 1);
            ctx.PhiB_SNIP = Math.Min(ctx.PhiB_SNIP, 2.5);
        }

        /// <summary>
        /// Calculate the concrete block bearing strength
        /// </summary> 
        private void CalculateConcreteBlockBearingStrength()
        {
			ctx.FckFactored = ctx.Fck / ctx.GammaB_SNIP;
			ctx.FckExt = ctx.PhiB_SNIP * ctx.FckFactored;
			// For example, Fck = 20 gives 20 / 1.3 = 15.38. Multiplied by phi_b = 1.6 that is
			// 24.6, and with psi = 0.75 and Aeff = 10000 the bearing strength is about 184600.
			ctx.CrtBearingStrength = ctx.Psi_SNIP * ctx.FckExt * ctx.Aeff;
        }

		/// <summary>
		/// Calculate the concrete block average stress
		/// </summary>
		private void CalculateConcreteBlockAverageStress()
        {
            ctx.AverageStress = ctx.Nsd / ctx.Aeff;
        }

        /// <summary>
        /// Executes all required calculations for Concrete Block check
        /// </summary>
        public void ExecuteChecks()
        {
            // When the stress areas are zero, no unity is computed and CheckStatusExt judges
            // whatever MaxUnityCheck the context already holds.
            if (!ConcreteBlockCheckResultsHelper.HasConcreteBlockZeroStressAreas(ctx))
            {
                CalculateConcreteBlockBearingStrength();
                CalculateConcreteBlockAverageStress();
                UnityCheckStress();
				MaxUnityCheckExt();
            }
            CheckStatusExt();
        }

        /// <summary>
        /// Calculates the unity check of concrete stress
        /// </summary>
        public void UnityCheckStress()
        {
            // The unity compares forces, not stresses. AverageStress is only reported.
            ctx.UnityCheckStress = ctx.Nsd / ctx.CrtBearingStrength;
        }

        /// <summary>
        /// Sets the max unity check
        /// </summary>
        public void MaxUnityCheckExt()
        {
            ctx.MaxUnityCheck = ctx.UnityCheckStress;
        }

        /// <summary>
        /// Sets the check status (Success/Fail)
        /// </summary>
        public void CheckStatusExt()
        {
            // A unity of exactly 1.0 passes.
            ctx.CheckStatus = ctx.MaxUnityCheck <= 1.0;
        }
	}
}
