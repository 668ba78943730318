// The AASHTO LRFD sections of the AASHTO root.
using System;
using PrideZa.SharedSettings.Attributes;

namespace PrideZa.DetailSharedSettings.UI.Codes.Sections.AASHTO
{
    /// <summary>
    /// The anchorage length factors of longitudinal bars with hooks.
    /// </summary>
    [KeyPrefix("AASHTO")]
    public class AnchorageLengthReductionFactorForLongitudinalBarsAASHTO : AnchorageLengthReductionFactorForLongitudinalBars
    {
        public double DegreeHook90 { get; set; }

        public double DegreeHook180 { get; set; }
    }

    /// <summary>
    /// The anchorage length factors of stirrups with hooks.
    /// </summary>
    [KeyPrefix("AASHTO")]
    public class AnchorageLengthReductionFactorForTransversalBarsAASHTO : AnchorageLengthReductionFactorForTransversalBars
    {
        public double DegreeHook90 { get; set; }

        public double DegreeHook135 { get; set; }
    }

    /// <summary>
    /// The resistance factors of article 5.5 and the stress block factor of 5.6.
    /// </summary>
    [KeyPrefix("AASHTO")]
    public class MaterialFactorsAASHTO
    {
        public double PhiC { get; set; }

        public double PhiS { get; set; }

        public double PhiP { get; set; }

        public double FactorAlfa1 { get; set; }
    }

    /// <summary>
    /// The minimal mandrel diameters of article 5.10 (multiples of the bar diameter).
    /// </summary>
    [KeyPrefix("AASHTO")]
    public class DetailingRulesAASHTO
    {
        public double MandrelDiameterOfStirrups { get; set; }

        public double MandrelDiameterOfLongitudinalBars1 { get; set; }

        public double MandrelDiameterOfLongitudinalBars2 { get; set; }

        public double MandrelDiameterOfLongitudinalBars3 { get; set; }
    }

    /// <summary>
    /// The stress limits of article 5.9.
    /// </summary>
    [KeyPrefix("AASHTO")]
    public class CheckStresAASHTO
    {
        public bool CheckPrestressingSteel { get; set; }

        public double StressLimitPreTendon { get; set; }

        public double StressLimitPostTendon { get; set; }

        public bool CheckConcreteSustainedLoad { get; set; }

        public double StressLimitConcreteSustainedLoad { get; set; }

        public bool CheckConcreteTotalLoad { get; set; }

        public double StressLimitConcreteTotalLoad { get; set; }

        public bool NeglectStressCheckForConcreteInBearingAreas { get; set; }

        public bool NeglectDecompressionCheck { get; set; }
    }

    /// <summary>
    /// The strength reduction factors of anchors by ACI 318 chapter 17.
    /// </summary>
    [KeyPrefix("AASHTO")]
    public class Chapter17ACI
    {
        public double StrengthReductionFactorForAnchorsInTension { get; set; }

        public double StrengthReductionFactorForAnchorsInShear { get; set; }
    }

    /// <summary>
    /// The resistance factors of anchors of article 6.5 (shear lugs).
    /// </summary>
    [KeyPrefix("AASHTO")]
    public class Chapter_6_5_LRFD
    {
        public double StrengthReductionFactorForAnchorsInCompression { get; set; }

        public double StrengthReductionFactorForAnchorsInBending { get; set; }

        public double StrengthReductionFactorForAnchorsInShear { get; set; }
    }
}
