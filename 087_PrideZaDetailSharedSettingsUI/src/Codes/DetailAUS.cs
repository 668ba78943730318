/*
 * Holds the AUS-specific settings sections of a detail project on top of the shared sections from
 * DetailProjectSettingsRootBase. It is registered as a root with its own factory providers, form
 * view model and resource. Each section is an auto-property with no initializer and stays null
 * until assigned.
 */
using PrideZa.SharedSettings.Models;

namespace PrideZa.DetailSharedSettings.UI.Codes
{
    /// <summary>
    /// Class with settings of project
    /// </summary>
    public class DetailAUS : DetailProjectSettingsRootBase, IRoot
    {
        /// <summary>
        /// AnalysisAndChecksAUS
        /// </summary>
        public Sections.AnalysisAndChecksWithPrestressing AnalysisAndChecks
        {
            // Shares the AnalysisAndChecksWithPrestressing type with the ACI, AASHTO, CAN and EN
            // roots, so a change to that type affects all five.
            get;
            set;
        }

        /// <summary>
        /// AnchorageLengthReductionFactorForLongitudinalBarsAUS
        /// </summary>
        public Sections.AnchorageLengthReductionFactorForLongitudinalBarsAUS AnchorageLengthReductionFactorForLongitudinalBars
        {
            get;
            set;
        }

        /// <summary>
        /// AnchorageLengthReductionFactorForTransversalBarsAUS
        /// </summary>
        public Sections.AnchorageLengthReductionFactorForTransversalBarsAUS AnchorageLengthReductionFactorForTransversalBars
        {
            get;
            set;
        }

        /// <summary>
        /// MaterialFactorsAUS
        /// </summary>
        public Sections.MaterialFactorsAUS MaterialFactors
        {
            get;
            set;
        }

        /// <summary>
        /// DetailingRulesAUS
        /// </summary>
        public Sections.DetailingRulesAUS DetailingRules
        {
            get;
            set;
        }

        /// <summary>
        /// CheckStressAUS
        /// </summary>
        public Sections.CheckStressAUS CheckStress
        {
            get;
            set;
        }

        /// <summary>
        /// Section6AUS 
        /// </summary>
        public Sections.AUS.Section6AUS Section6
        {
            // Section6 and Section_4100_3 come from the Sections.AUS namespace, while the other
            // AUS section types sit directly in Sections.
            get;
            set;
        }

        /// <summary>
        /// Section_4100_3AUS
        /// </summary>
        public Sections.AUS.Section_4100_3AUS Section_4100_3
        {
            get;
            set;
        }

        /// <summary>
        /// AnchorCheckAUS
        /// </summary>
        public Sections.AnchorCheckAUS AnchorCheck
        {
            // Uses its own AnchorCheckAUS type rather than the Sections.AnchorCheck type that
            // DetailEN uses.
            get;
            set;
        }
    }
}
