// The ACI 318 sections of the ACI root.
using System;
using PrideZa.SharedSettings.Attributes;

namespace PrideZa.DetailSharedSettings.UI.Codes.Sections
{
    /// <summary>
    /// The anchorage length factors of stirrups with hooks.
    /// </summary>
    [KeyPrefix("ACI")]
    public class AnchorageLengthReductionFactorForTransversalBarsACI : AnchorageLengthReductionFactorForTransversalBars
    {
        public double DegreeHook90 { get; set; }

        public double DegreeHook135 { get; set; }

        public double DegreeHook180 { get; set; }
    }

    /// <summary>
    /// The strength reduction factors Φ and the stress block factor.
    /// </summary>
    [KeyPrefix("ACI")]
    public class MaterialFactorsACI
    {
        public double StrengthReductionCoefficientForConcrete { get; set; }

        public double StrengthReductionCoefficientForReinforcement { get; set; }

        public double StrengthReductionCoefficientForPrestressSteel { get; set; }

        public double FactorAlfa1 { get; set; }
    }

    /// <summary>
    /// The minimal mandrel diameters of stirrups (multiples of the bar diameter).
    /// </summary>
    public class DetailingRules
    {
        public double MandrelDiameterOfStirrups1 { get; set; }

        public double MandrelDiameterOfStirrups2 { get; set; }
    }

    /// <summary>
    /// The minimal mandrel diameters of longitudinal bars and stirrups.
    /// </summary>
    [KeyPrefix("ACI")]
    public class DetailingRulesACI : DetailingRules
    {
        public double MandrelDiameterOfLongitudinalBars1 { get; set; }

        public double MandrelDiameterOfLongitudinalBars2 { get; set; }

        public double MandrelDiameterOfLongitudinalBars3 { get; set; }
    }

    /// <summary>
    /// The stress limits of the concrete.
    /// </summary>
    [KeyPrefix("ACI")]
    public class CheckStresACI
    {
        public double ConcreteStressCoeffSustainedLoad { get; set; }

        public double ConcreteStressCoeffTotalLoad { get; set; }

        public bool NeglectDecompressionCheck { get; set; }

        public bool NeglectStressCheckForConcreteInPLA { get; set; }
    }
}
