/*
 * LRFD slip-resistant bolt formulas: each resistance is multiplied by a phi that GetCoefficients
 * must store in ctx first.
 */
using SyneLin.ConnectionCalculator.Rules;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.ConnectionBasicTypes;

namespace PrideZa.ConnectionCheckAISC.Calculators_Refactored.SlipResistantBolt
{
    public class SlipResistantBoltChecksLRFD : ISlipResistantBoltSubcodeChecksAISC
    {
        public void GetCoefficients(PreloadedBoltCheckResDataExt ctx, SteelUS steelSettings)
        {
            ctx.PhiBoltTensionShear = steelSettings.Calculation.Analysis.CodeFactors.LRFD.TensileAndShearStrengthBolts;
            ctx.BoltSlipRes_Phi = steelSettings.Calculation.Analysis.CodeFactors.LRFD.SlipResistantJoint;
        }

        public void GetFactorKsc(PreloadedBoltCheckResDataExt ctx)
        {
            // Ksc = 1 − T/(Du·Tb) with no 1.5 multiplier; for example, T 10, Du 1.13 and Tb 56.5
            // give about 0.843.
            ctx.CoeffKsc = 1.0 - ctx.BoltTensionForce / ctx.ConstDu / ctx.Tb / 1.0;

            // A tension above Du·Tb would make Ksc negative, so it is clamped to zero.
            if (ctx.CoeffKsc < 0)
            {
                ctx.CoeffKsc = 0;
            }
        }

        public void BoltTensionResistanceCheck(PreloadedBoltCheckResDataExt ctx)
        {
            // Bolt tension
            ctx.BoltTensionResistance = ctx.ConnectorGrossArea * ctx.Fnt * ctx.PhiBoltTensionShear;
        }

        public void BoltShearResistanceCheck(PreloadedBoltCheckResDataExt ctx)
        {
            // Slip resistance is Ksc × friction coefficient × Du × filler factor × Tb × phi, so a
            // Ksc of 0 gives zero shear capacity.
            ctx.BoltShearResistance = ctx.CoeffKsc * ctx.SlipResistanceCoeff * ctx.ConstDu * 
                                        ctx.FillersFactorHf * ctx.Tb * 1.0 * ctx.BoltSlipRes_Phi;
        }

        public double BoltDesignTensionPullOutResistance(PreloadedBoltCheckResDataExt ctx, double nominalTensionPullOutResistance)
        {
            return GenericCalculatorAISC.DesignStrengthLRFD(nominalTensionPullOutResistance, ctx.PhiBoltTensionShear);
        }
    }
}
