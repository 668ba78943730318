/*
 * ASD slip-resistant bolt formulas: each resistance is divided by an Omega that GetCoefficients
 * must store in ctx first.
 */
using SyneLin.ConnectionCalculator.Rules;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.ConnectionBasicTypes;

namespace PrideZa.ConnectionCheckAISC.Calculators_Refactored.SlipResistantBolt
{
    public class SlipResistantBoltChecksASD : ISlipResistantBoltSubcodeChecksAISC
    {
        public void GetCoefficients(PreloadedBoltCheckResDataExt ctx, SteelUS steelSettings)
        {
            ctx.OmegaTensileShear = steelSettings.Calculation.Analysis.CodeFactors.ASD.TensileAndShearStrengthBolts;
            ctx.OmegaSlipRes = steelSettings.Calculation.Analysis.CodeFactors.ASD.SlipResistantJoint;
        }

        public void GetFactorKsc(PreloadedBoltCheckResDataExt ctx)
        {
            // Ksc = max(0, 1 − 1.5·T/(Du·Tb)); for example, T 10, Du 1.13 and Tb 56.5 give 1 −
            // 15/63.845 ≈ 0.765, and a large tension clamps it to 0.
            ctx.CoeffKsc = System.Math.Max(0.0, 1.0 - 1.5 * ctx.BoltTensionForce / ctx.ConstDu / ctx.Tb / 1.0);
        }

        public void BoltTensionResistanceCheck(PreloadedBoltCheckResDataExt ctx)
        {
            ctx.BoltTensionResistance = ctx.ConnectorGrossArea * ctx.Fnt / ctx.OmegaTensileShear;
        }

        public void BoltShearResistanceCheck(PreloadedBoltCheckResDataExt ctx)
        {
            // Slip resistance is Ksc × friction coefficient × Du × filler factor × Tb over
            // OmegaSlipRes, so a Ksc of 0 gives zero shear capacity.
            ctx.BoltShearResistance = ctx.CoeffKsc * ctx.SlipResistanceCoeff * ctx.ConstDu *
                                      ctx.FillersFactorHf * ctx.Tb * 1.0 / ctx.OmegaSlipRes;
        }

        public double BoltDesignTensionPullOutResistance(PreloadedBoltCheckResDataExt ctx, double nominalTensionPullOutResistance)
        {
            return GenericCalculatorAISC.AllowableStrengthASD(nominalTensionPullOutResistance, ctx.OmegaTensileShear);
        }
    }
}
