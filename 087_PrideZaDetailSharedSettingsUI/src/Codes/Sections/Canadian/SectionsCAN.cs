// The CSA A23.3 sections of the CAN root.
using System;
using PrideZa.SharedSettings.Attributes;

namespace PrideZa.DetailSharedSettings.UI.Codes.Sections.Canadian
{
    /// <summary>
    /// The anchorage length factors of longitudinal bars with hooks.
    /// </summary>
    [KeyPrefix("CAN")]
    public class AnchorageLengthReductionFactorForLongitudinalBarsCAN : AnchorageLengthReductionFactorForLongitudinalBars
    {
        public double DegreeHook90 { get; set; }

        public double DegreeHook180 { get; set; }
    }

    /// <summary>
    /// The anchorage length factors of stirrups with hooks.
    /// </summary>
    [KeyPrefix("CAN")]
    public class AnchorageLengthReductionFactorForTransversalBarsCAN : AnchorageLengthReductionFactorForTransversalBars
    {
        public double DegreeHook90 { get; set; }

        public double DegreeHook135 { get; set; }
    }

    /// <summary>
    /// The material resistance factors of clause 8.4 and the stress block factor.
    /// </summary>
    [KeyPrefix("CAN")]
    public class MaterialFactorsCAN
    {
        public double PhiC { get; set; }

        public double PhiS { get; set; }

        public double PhiP { get; set; }

        public double FactorAlfa { get; set; }
    }

    /// <summary>
    /// The minimal bend diameters of clause 7 (multiples of the bar diameter) by bar grade.
    /// </summary>
    [KeyPrefix("CAN")]
    public class DetailingRulesCAN
    {
        public double MandrelDiameterOfLongitudinalBarsR0 { get; set; }

        public double MandrelDiameterOfLongitudinalBarsR1 { get; set; }

        public double MandrelDiameterOfLongitudinalBarsR2 { get; set; }

        public double MandrelDiameterOfLongitudinalBarsR3 { get; set; }

        public double MandrelDiameterOfLongitudinalBarsW0 { get; set; }

        public double MandrelDiameterOfLongitudinalBarsW1 { get; set; }

        public double MandrelDiameterOfLongitudinalBarsW2 { get; set; }

        public double MandrelDiameterOfLongitudinalBarsW3 { get; set; }

        public double MandrelDiameterOfStirrups { get; set; }
    }

    /// <summary>
    /// The stress limits of the concrete.
    /// </summary>
    [KeyPrefix("CAN")]
    public class CheckStressCAN
    {
        public bool CheckConcreteSustainedLoad { get; set; }

        public double StressLimitConcreteSustainedLoad { get; set; }

        public bool CheckConcreteTotalLoad { get; set; }

        public double StressLimitConcreteTotalLoad { get; set; }

        public bool NeglectStressCheckForConcreteInBearingAreas { get; set; }

        public bool NeglectDecompressionCheck { get; set; }
    }

    /// <summary>
    /// The resistance modification factors of anchors, annex D.
    /// </summary>
    [KeyPrefix("CAN")]
    public class AnnexD
    {
        public double StrengthReductionFactorForAnchorsInTension { get; set; }

        public double StrengthReductionFactorForAnchorsInShear { get; set; }
    }

    /// <summary>
    /// Clause 13 (CSA S16): the compressive resistance parameter and the resistance factor of anchors.
    /// </summary>
    [KeyPrefix("CAN")]
    public class Clause13
    {
        public double ParameterCompressiveResistance { get; set; }

        public double StrengthReductionFactorForAnchors { get; set; }
    }

    /// <summary>
    /// Clause 25 (CSA S16): the anchor diameter coefficients and the shear stress calibration.
    /// </summary>
    [KeyPrefix("CAN")]
    public class Clause25
    {
        public double AnchorDiameterCoefficient1 { get; set; }

        public double AnchorDiameterCoefficient2 { get; set; }

        public double ShearStressCalibrationCoefficient { get; set; }
    }
}
