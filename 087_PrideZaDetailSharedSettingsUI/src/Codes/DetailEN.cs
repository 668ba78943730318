/*
 * Holds the EN-specific settings sections of a detail project on top of the shared sections from
 * DetailProjectSettingsRootBase. Chapter sections are grouped by standard through the EN_1992_4,
 * EN_1993_1_8 and EN_1994_1_1 property prefixes. Each property is an auto-property with no
 * initializer, so a section is null until code assigns it.
 */
using PrideZa.SharedSettings.Models;

namespace PrideZa.DetailSharedSettings.UI.Codes
{
    /// <summary>
    /// Class with settings of project
    /// </summary>
    public class DetailEN : DetailProjectSettingsRootBase, IRoot
    {
        /// <summary>
        /// AnalysisAndChecksEN
        /// </summary>
        public Sections.AnalysisAndChecksWithPrestressing AnalysisAndChecks
        {
            get;
            set;
        }


        /// <summary>
        /// AnchorageLengthReductionFactorForLongitudinalBarsEN
        /// </summary>
        public Sections.AnchorageLengthReductionFactorForLongitudinalBarsEN AnchorageLengthReductionFactorForLongitudinalBars
        {
            get;
            set;
        }

        /// <summary>
        /// AnchorageLengthReductionFactorForTransversalBarsEN
        /// </summary>
        public Sections.AnchorageLengthReductionFactorForTransversalBarsEN AnchorageLengthReductionFactorForTransversalBars
        {
            get;
            set;
        }

        /// <summary>
        /// MaterialFactorsEN
        /// </summary>
        public Sections.MaterialFactorsEN MaterialFactors
        {
            get;
            set;
        }

        /// <summary>
        /// StressLimitationEN
        /// </summary>
        public Sections.StressLimitationEN StressLimitation
        {
            // StressLimitation appears only on this root; the ACI, AASHTO, AUS and CAN roots carry
            // a CheckStress section instead.
            get;
            set;
        }

        /// <summary>
        /// DetailingRulesEN
        /// </summary>
        public Sections.DetailingRules DetailingRules
        {
            // Uses the base DetailingRules type, whereas the ACI, AASHTO, AUS and CAN roots use
            // code-suffixed DetailingRules types.
            get;
            set;
        }

        /// <summary>
        /// Chapter4EN
        /// </summary>
        public Sections.EN.EN_1992_4_2018.Chapter4EN EN_1992_4_Chapter4
        {
            get;
            set;
        }

        /// <summary>
        /// Chapter6EN
        /// </summary>
        public Sections.EN.EN_1992_4_2018.Chapter6EN EN_1992_4_Chapter6
        {
            // A type named Chapter6EN exists in both the EN_1992_4_2018 and EN_1993_1_8_2005
            // namespaces. The two chapter 6 properties therefore have different types despite the
            // same short type name, and the property prefix tells them apart.
            get;
            set;
        }

        /// <summary>
        /// Chapter7EN
        /// </summary>
        public Sections.EN.EN_1992_4_2018.Chapter7EN EN_1992_4_Chapter7
        {
            get;
            set;
        } 

        /// <summary>
        /// Chapter2EN
        /// </summary>
        public Sections.EN.EN_1993_1_8_2005.Chapter2EN EN_1993_1_8_Chapter2
        {
            get;
            set;
        }

        /// <summary>
        /// Chapter3EN
        /// </summary>
        public Sections.EN.EN_1993_1_8_2005.Chapter3EN EN_1993_1_8_Chapter3
        {
            get;
            set;
        }

        /// <summary>
        /// Chapter6EN
        /// </summary>
        public Sections.EN.EN_1993_1_8_2005.Chapter6EN EN_1993_1_8_Chapter6
        {
            get;
            set;
        }

        /// <summary>
        /// Chapter2EN
        /// </summary>
        public Sections.EN.EN_1994_1_1_2004.Chapter2EN EN_1994_1_1_Chapter2 
        {
            // A type named Chapter2EN likewise exists in both the EN_1993_1_8_2005 and
            // EN_1994_1_1_2004 namespaces, so this property and EN_1993_1_8_Chapter2 have
            // different types.
            get;
            set;
        }

        /// <summary>
        /// AnchorCheckEN
        /// </summary>
        public Sections.AnchorCheck AnchorCheck
        {
            get;
            set;
        }
    }
}
