/*
 * Gives the ASD variant of the AISC bolt checks: nominal strengths are divided by Omega factors
 * read from the steel settings. GetCoefficients must run first, because every other method reads
 * the Omega values it stores in ctx. InteractionTensionShear also needs BoltTensionResistance and
 * UnityCheckShear to be set beforehand.
 */
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Data;
using SyneLin.ConnectionCalculator.Rules;
using System;
using System.Reflection.Metadata.Ecma335;

namespace PrideZa.ConnectionCheckAISC.Calculators_Refactored.Bolt
{
    public class BoltChecksASD : IBoltSubcodeChecksAISC
    {
        public void GetCoefficients(BoltCheckResDataExt ctx, SteelUS steelSettings)
        {
            // Tension and single shear share one Omega, and combined action and bearing each have
            // their own.
            ctx.OmegaTensileShear = steelSettings.Calculation.Analysis.CodeFactors.ASD.TensileAndShearStrengthBolts;
            ctx.OmegaTensileShearCombined = steelSettings.Calculation.Analysis.CodeFactors.ASD.CombinedTensileAndShearStrengthBolts;
            ctx.OmegaBearing = steelSettings.Calculation.Analysis.CodeFactors.ASD.BearingAtBoltHoles;
        }

        public void BoltTensionResistanceCheck(BoltCheckResDataExt ctx)
        {
            double boltNominalStrength = GenericCalculatorAISC.BoltNominalStrength(ctx.Fnt, ctx.ConnectorGrossArea);
            // The nominal strength comes from Fnt and the gross area, then is reduced by the ASD
            // Omega.
            ctx.BoltTensionResistance = GenericCalculatorAISC.AllowableStrengthASD(boltNominalStrength, ctx.OmegaTensileShear);
        }

        public void BoltShearResistanceCheck(BoltCheckResDataExt ctx)
        {
            double boltNominalStrength = GenericCalculatorAISC.BoltNominalStrength(ctx.Fnv, ctx.ConnectorGrossArea);
            ctx.BoltShearResistance = GenericCalculatorAISC.BoltShearAllowableStrengthASD(boltNominalStrength, ctx.OmegaTensileShear, ctx.ShearReductionFactor);
        }

        public double BoltDesignBearingResistance(BoltCheckResDataExt ctx, double bearingResistanceBase)
        {
            // For example, a base bearing of 100 with OmegaBearing 2 gives 50.
            return bearingResistanceBase / ctx.OmegaBearing;
        }

        public double BoltDesignTensionPullOutResistance(BoltCheckResDataExt ctx, double nominalTensionPullOutResistance)
        {
            return GenericCalculatorAISC.AllowableStrengthASD(nominalTensionPullOutResistance, ctx.OmegaTensileShear);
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
            else if (ctx.Frv > 1.3 * ctx.Fnv / ctx.OmegaTensileShearCombined) //check if Fvr exceed 1.3*Fnv/Ω  
            {
                // At frv = 1.3·Fnv/Ω the reduced tensile stress below becomes zero, so any larger
                // shear stress leaves no tensile capacity.
                ctx.InteractionCheckOutcome = CheckOutcome.Failed;
            }
            else
            {
                // For example, Fnt 600, Fnv 400, Ω 2 and frv 100 give 780 − 100·600·2/400 = 480,
                // below the Fnt cap of 600.
                ctx.TensileStressInInteraction = Math.Min(1.3 * ctx.Fnt - ctx.Frv * ctx.Fnt * ctx.OmegaTensileShearCombined / ctx.Fnv, ctx.Fnt);
                // Continuing the example, 480 × gross area / 2 gives the residual tension capacity
                // that BoltTensionForce is compared with.
                ctx.ResidualTensileResistance = ctx.TensileStressInInteraction * ctx.ConnectorGrossArea / ctx.OmegaTensileShearCombined;
                ctx.InteractionTensionShear = ctx.BoltTensionForce / ctx.ResidualTensileResistance;
                ctx.InteractionCheckOutcome = CheckOutcome.Passed;
            }
        }
    }
}
