/*
 * Checks concrete block bearing under a base plate for one load case. Initialize copies ids, the
 * normal force resultant, the loaded area Aeff, the supporting area Aeff2 and the concrete
 * strength into ctx. ExecuteChecks computes the nominal bearing strength here and leaves the
 * factored strength and unity check to the LRFD/ASD subcode object. When the helper reports zero
 * stress areas, every strength and unity step is skipped and only the status is set.
 */
using CI.StructModel;
using CI.StructModel.CodeEditions;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Check.Helpers;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.ConnectionCheckAISC;
using System;

namespace PrideZa.ConnectionCheckAISC
{
	public class ConcreteBlockCalculatorAISC
	{
        private readonly ConcreteBlockCheckResDataExt ctx;
        private readonly SteelUS steelSettings;
        private readonly ICrtBlockSubcodeChecksAISC crtBlockSubcodeCalculatorAISC;

        public ConcreteBlockCalculatorAISC(ConcreteBlockCheckResDataExt ctx, SteelCodeEdition designSubcode, SteelUS steelSettings)
        {
            ArgumentNullException.ThrowIfNull(ctx);
            ArgumentNullException.ThrowIfNull(steelSettings);

            this.ctx = ctx;
            this.steelSettings = steelSettings;
            crtBlockSubcodeCalculatorAISC = AiscSubcodeChecksFactory.GetChecks<ICrtBlockSubcodeChecksAISC>(designSubcode);
        }

        public void Initialize(IConcreteBlock crtBlock, ConcreteBlockStressData crtStressData, System.Collections.Generic.KeyValuePair<int, string> loadCase)
        {
            ctx.Id = crtBlock.UniqueId;
            ctx.Name = crtBlock.Name;
            ctx.LoadCaseId = loadCase.Key;
            ctx.LoadCase = loadCase.Value;
            ctx.Name = crtBlock.Name;
            ctx.Nsd = crtStressData.NormalForceResultant;
            ctx.Aeff = crtStressData.StressArea;
            ctx.Aeff2 = crtStressData.SupportingArea;
            ctx.Fck = crtBlock.Material.Fc;
        }

        private void GetSubcodeCoefficient()
        {
            crtBlockSubcodeCalculatorAISC.GetCoefficient(ctx, steelSettings);
        }

        public void GetConcreteBlockBearingStrength()
        {
            // fp = min(0.85·f'c·√(A2/A1), 1.7·f'c). Example: Fck = 30 and Aeff2 = 4·Aeff give
            // FckExt1 = 0.85·30·2 = 51 and FckExt2 = 51. Any larger supporting area is therefore
            // capped at 1.7·f'c.
            ctx.FckExt1 = 0.85 * ctx.Fck * Math.Sqrt(ctx.Aeff2 / ctx.Aeff);
            ctx.FckExt2 = 1.7*ctx.Fck;
            ctx.FckExt = Math.Min(ctx.FckExt1, ctx.FckExt2);
        }

        public virtual void GetFactoredConcreteBlockBearingStrength()
        {
            crtBlockSubcodeCalculatorAISC.GetFactoredConcreteBlockBearingStrength(ctx);
        }

        public void ExecuteChecks()
        {
            // Coefficients must be set before the factored strength, and the average stress before
            // the subcode's unity check.
            if (!ConcreteBlockCheckResultsHelper.HasConcreteBlockZeroStressAreas(ctx))
            {
                GetSubcodeCoefficient();
                GetConcreteBlockBearingStrength();
                GetFactoredConcreteBlockBearingStrength();
                ConcreteBlockCompressiveResistanceCheck();
                UnityCheckStressExt();
                MaxUnityCheckExt();
            }
            // Runs even when the checks were skipped, so it reads whatever MaxUnityCheck ctx
            // already held.
            CheckStatusExt();
        }

        public void ConcreteBlockCompressiveResistanceCheck()
        {
            // Average bearing stress is the normal force resultant spread over the loaded area.
            ctx.AverageStress = ctx.Nsd / ctx.Aeff;
        }

        public void UnityCheckStressExt()
        {
            crtBlockSubcodeCalculatorAISC.UnityCheckStressExt(ctx);
        }

        public void MaxUnityCheckExt()
        {
            ctx.MaxUnityCheck = ctx.UnityCheckStress;
        }

        public void CheckStatusExt()
        {
            // A unity check of exactly 1 still passes.
            ctx.CheckStatus = !(ctx.MaxUnityCheck > 1);
        }
    }
}
