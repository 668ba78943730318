// The AS 3600 and AS 5216 sections of the AUS root.
using System;
using PrideZa.SharedSettings.Attributes;

namespace PrideZa.DetailSharedSettings.UI.Codes.Sections
{
    /// <summary>
    /// The anchorage length factors of longitudinal bars with hooks.
    /// </summary>
    [KeyPrefix("AUS")]
    public class AnchorageLengthReductionFactorForLongitudinalBarsAUS : AnchorageLengthReductionFactorForLongitudinalBars
    {
        public double DegreeHook90 { get; set; }

        public double DegreeHook180 { get; set; }
    }

    /// <summary>
    /// The anchorage length factors of stirrups with hooks.
    /// </summary>
    [KeyPrefix("AUS")]
    public class AnchorageLengthReductionFactorForTransversalBarsAUS : AnchorageLengthReductionFactorForTransversalBars
    {
        public double DegreeHook90 { get; set; }

        public double DegreeHook135 { get; set; }

        public double DegreeHook180 { get; set; }
    }

    /// <summary>
    /// The capacity reduction factors φ.
    /// </summary>
    [KeyPrefix("AUS")]
    public class MaterialFactorsAUS
    {
        public double StrengthReductionCoefficientForConcrete { get; set; }

        public double StrengthReductionCoefficientForReinforcementN { get; set; }

        public double StrengthReductionCoefficientForReinforcementL { get; set; }

        public double StrengthReductionCoefficientForPrestressSteel { get; set; }
    }

    /// <summary>
    /// The minimal bend diameters of bars (multiples of the bar diameter).
    /// </summary>
    [KeyPrefix("AUS")]
    public class DetailingRulesAUS : DetailingRules
    {
        public double MandrelDiameterOfLongitudinalBars1 { get; set; }

        public double MandrelDiameterOfLongitudinalBars2 { get; set; }

        public double MandrelDiameterOfLongitudinalBars3 { get; set; }
    }

    /// <summary>
    /// The stress checks of concrete and reinforcement.
    /// </summary>
    [KeyPrefix("AUS")]
    public class CheckStressAUS
    {
        public bool NeglectStressCheckForConcretePLA { get; set; }

        public bool StressCheckForConcrete { get; set; }

        public double LimitStressFactorForLinearCreep { get; set; }

        public double K3 { get; set; }

        public bool StressCheckForReinforcement { get; set; }

        public double LimitStressFactorForReinforcement { get; set; }
    }

    /// <summary>
    /// The clauses the anchors are checked by.
    /// </summary>
    [KeyPrefix("AUS")]
    public class AnchorCheckAUS
    {
        public AnchorCheckCodeAUS TensileResistanceAnchorsWithGap { get; set; }
    }
}
