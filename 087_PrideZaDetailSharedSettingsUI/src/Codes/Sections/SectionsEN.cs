// The EN 1992-1-1 sections of the EN root.
using System;
using PrideZa.SharedSettings.Attributes;

namespace PrideZa.DetailSharedSettings.UI.Codes.Sections
{
    /// <summary>
    /// The anchorage length factors of the end types of EN 1992-1-1 8.4.
    /// </summary>
    [KeyPrefix("EN")]
    public class AnchorageLengthReductionFactorForLongitudinalBarsEN : AnchorageLengthReductionFactorForLongitudinalBars
    {
        /// <summary>
        /// Default is 0.7, as for StandardHook, StandardLoop and WeldedTransverseBar, next to the
        /// 1.0 that the base class holds for the straight ends.
        /// </summary>
        public double StandardBend { get; set; }

        public double StandardHook { get; set; }

        public double StandardLoop { get; set; }

        public double WeldedTransverseBar { get; set; }
    }

    /// <summary>
    /// The anchorage length factors of the stirrup end types of EN 1992-1-1 8.5.
    /// </summary>
    [KeyPrefix("EN")]
    public class AnchorageLengthReductionFactorForTransversalBarsEN : AnchorageLengthReductionFactorForTransversalBars
    {
        public double StandardBend { get; set; }

        public double StandardHook { get; set; }

        public double WeldedTransverseBar { get; set; }

        /// <summary>
        /// Defaults to 0.5, the lowest factor either EN bar class starts with; every other hook,
        /// bend, loop and weld type starts at 0.7.
        /// </summary>
        public double TwoWeldedTransverseBars { get; set; }
    }

    /// <summary>
    /// The partial factors and material coefficients.
    /// </summary>
    [KeyPrefix("EN")]
    public class MaterialFactorsEN
    {
        /// <summary>
        /// Defaults are 1.5 for concrete and 1.15 for reinforcement, with 1.0 for the long-term
        /// coefficient and 0.9 for each of the two strain-limit ratios.
        /// </summary>
        public double PartialFactorForConcrete { get; set; }

        public double PartialFactorForReinforcement { get; set; }

        public double LongTermEffectOnTheCompressiveStrengthCoefficient { get; set; }

        public double RatioOfDesignAndCharacteristicsStrainLimitReinforcingSteel { get; set; }

        public double RatioOfDesignAndCharacteristicsStrainLimitPrestressingSteel { get; set; }
    }

    /// <summary>
    /// The stress limitation of EN 1992-1-1 5.10 and 7.2.
    /// </summary>
    [KeyPrefix("EN")]
    public class StressLimitationEN
    {
        /// <summary>
        /// Each Check flag is paired with the factor or factors that follow it. The factory
        /// defaults set every Check flag to true and both Neglect flags to false, so no limitation
        /// starts switched off.
        /// </summary>
        public bool CheckMaximalTensileStressInTheTendonK1K2 { get; set; }

        /// <summary>
        /// K1 defaults to 0.8 and K2 to 0.9; the second tendon pair, K7 and K8, defaults to 0.75
        /// and 0.85.
        /// </summary>
        public double MaximalTensileStressInTheTendonK1 { get; set; }

        public double MaximalTensileStressInTheTendonK2 { get; set; }

        public bool CheckMaximalTensileStressInTheTendonK7K8 { get; set; }

        public double MaximalTensileStressInTheTendonK7 { get; set; }

        public double MaximalTensileStressInTheTendonK8 { get; set; }

        public bool CheckMaximumCompressiveStressInConcreteK1 { get; set; }

        public double MaximumCompressiveStressInConcreteK1 { get; set; }

        public bool CheckCoefficientForCalculationOfTheStressInTheConcreteK2 { get; set; }

        public double CoefficientForCalculationOfTheStressInTheConcreteK2 { get; set; }

        /// <summary>
        /// This flag has no factor of its own and sits between the paired checks; it defaults to
        /// false.
        /// </summary>
        public bool NeglectStressCheckForConcreteInPLA { get; set; }

        public bool CheckMaximalTensileStressInTheReinforcementK3 { get; set; }

        public double MaximalTensileStressInTheReinforcementK3 { get; set; }

        public bool CheckMaximalTensileStressInTheTendonK5 { get; set; }

        public double MaximalTensileStressInTheTendonK5 { get; set; }

        /// <summary>
        /// Defaults to false, like NeglectStressCheckForConcreteInPLA.
        /// </summary>
        public bool NeglectDecompressionCheck { get; set; }
    }

    /// <summary>
    /// The standards the anchors are checked by.
    /// </summary>
    public class AnchorCheck
    {
        /// <summary>
        /// Unlike the other classes in this file, AnchorCheck carries no KeyPrefix attribute. The
        /// EN defaults set EN_1992_4 for this code and the next two, and EN_1993_1_1 for compressed
        /// anchors.
        /// </summary>
        public AnchorCheckCode AnchorBoldMaterialCode { get; set; }

        public AnchorCheckCode HeadedStudsSubjectedToShearCode { get; set; }

        public AnchorCheckCode AnchorReinforcementCode { get; set; }

        public AnchorCheckCode AnchorCompressedCode { get; set; }
    }
}
