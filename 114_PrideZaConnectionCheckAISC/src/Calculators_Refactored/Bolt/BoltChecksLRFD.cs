/*
 * Gives the LRFD variant of the AISC bolt checks: nominal strengths are multiplied by phi factors
 * read from the steel settings. GetCoefficients must run first, because every other method reads
 * the phi values it stores in ctx. InteractionTensionShear also needs BoltTensionResistance and
 * UnityCheckShear to be set beforehand.
 */
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Data;
using SyneLin.ConnectionCalculator.Rules;
using System;
using System.Linq;
using System.Reflection.Metadata.Ecma335;

namespace PrideZa.ConnectionCheckAISC.Calculators_Refactored.Bolt
{
    public class BoltChecksLRFD : IBoltSubcodeChecksAISC
    {
        public void GetCoefficients(BoltCheckResDataExt ctx, SteelUS steelSettings)
        {
            // Tension and single shear share one phi, and combined action and bearing each have
            // their own.
            ctx.PhiBoltTensionShear = steelSettings.Calculation.Analysis.CodeFactors.LRFD.TensileAndShearStrengthBolts;
            ctx.PhiTensileShearCombined = steelSettings.Calculation.Analysis.CodeFactors.LRFD.CombinedTensileAndShearStrengthBolts;
            ctx.PhiBearing = steelSettings.Calculation.Analysis.CodeFactors.LRFD.BearingAtBoltHoles;
        }

        public void BoltTensionResistanceCheck(BoltCheckResDataExt ctx)
        {
            double boltNominalStrength = GenericCalculatorAISC.BoltNominalStrength(ctx.Fnt, ctx.ConnectorGrossArea);
            ctx.BoltTensionResistance = GenericCalculatorAISC.DesignStrengthLRFD(boltNominalStrength, ctx.PhiBoltTensionShear);
        }

        public void BoltShearResistanceCheck(BoltCheckResDataExt ctx)
        {
            double boltNominalStrength = GenericCalculatorAISC.BoltNominalStrength(ctx.Fnv, ctx.ConnectorGrossArea);
            ctx.BoltShearResistance = GenericCalculatorAISC.BoltShearDesignStrengthLRFD(boltNominalStrength, ctx.PhiBoltTensionShear, ctx.ShearReductionFactor);
        }

        public double BoltDesignBearingResistance(BoltCheckResDataExt ctx, double bearingResistanceBase)
        {
            // For example, a base bearing of 100 with PhiBearing 0.75 gives 75.
            return bearingResistanceBase * ctx.PhiBearing;
        }

        public double BoltDesignTensionPullOutResistance(BoltCheckResDataExt ctx, double nominalTensionPullOutResistance)
        {
            return GenericCalculatorAISC.DesignStrengthLRFD(nominalTensionPullOutResistance, ctx.PhiBoltTensionShear);
        }

        public void InteractionTensionShear(BoltCheckResDataExt ctx)
        {
            // Reset to zero so that the Skipped and Failed outcomes report no interaction ratio.
            ctx.InteractionTensionShear = 0;
            ctx.Frv = ctx.BoltShearForce / ctx.ConnectorGrossArea; // required shear stress
            // Interaction is skipped when the tension ratio is below 0.3, and likewise below when
            // the shear unity check is below 0.3.
            if (0.3 > ctx.BoltTensionForce / ctx.BoltTensionResistance)
            {
                ctx.InteractionCheckOutcome = CheckOutcome.Skipped;
            }
            else if (0.3 > ctx.UnityCheckShear)
            {
                ctx.InteractionCheckOutcome = CheckOutcome.Skipped;
            }
            else if (ctx.Frv > 1.3 * ctx.Fnv * ctx.PhiTensileShearCombined) //check if Fvr exceed 1.3*Fnv*PhiF  
            {
                // At frv = 1.3·phi·Fnv the reduced tensile stress below becomes zero, so any
                // larger shear stress leaves no tensile capacity.
                ctx.InteractionCheckOutcome = CheckOutcome.Failed;
            }
            else
            {
                // For example, Fnt 600, Fnv 400, phi 0.75 and frv 100 give 780 − 100·600/0.75/400
                // = 580, below the Fnt cap of 600.
                ctx.TensileStressInInteraction = Math.Min(1.3 * ctx.Fnt - ctx.Frv * ctx.Fnt / ctx.PhiTensileShearCombined / ctx.Fnv, ctx.Fnt); 
                // Continuing the example, 580 × gross area × 0.75 gives the residual tension
                // capacity that BoltTensionForce is compared with.
                ctx.ResidualTensileResistance = ctx.TensileStressInInteraction * ctx.ConnectorGrossArea * ctx.PhiTensileShearCombined;
                ctx.InteractionTensionShear = ctx.BoltTensionForce / ctx.ResidualTensileResistance;
                ctx.InteractionCheckOutcome = CheckOutcome.Passed;            
            }
    

        }

    }
}
