/*
 * Holds the CAN-specific settings sections of a detail project on top of the shared sections from
 * DetailProjectSettingsRootBase. Each property is an auto-property without an initializer, so it
 * is null until assigned.
 */
using PrideZa.SharedSettings.Models;

namespace PrideZa.DetailSharedSettings.UI.Codes
{
    /// <summary>
    /// Passed to RegisterFormViewModel as the first of the five registered roots.
    /// </summary>
    public class DetailCAN : DetailProjectSettingsRootBase, IRoot
    {
        public Sections.AnalysisAndChecksWithPrestressing AnalysisAndChecks
        {
            get;
            set;
        }

        /// <summary>
        /// Every CAN-specific section type, from here through Clause25, comes from the
        /// Sections.Canadian namespace rather than directly from Sections.
        /// </summary>
        public Sections.Canadian.AnchorageLengthReductionFactorForLongitudinalBarsCAN AnchorageLengthReductionFactorForLongitudinalBars
        {
            get;
            set;
        }

        public Sections.Canadian.AnchorageLengthReductionFactorForTransversalBarsCAN AnchorageLengthReductionFactorForTransversalBars
        {
            get;
            set;
        }

        public Sections.Canadian.MaterialFactorsCAN MaterialFactors
        {
            get;
            set;
        }

        public Sections.Canadian.DetailingRulesCAN DetailingRules
        {
            get;
            set;
        }

        public Sections.Canadian.CheckStressCAN CheckStress
        {
            get;
            set;
        }

        public Sections.Canadian.AnnexD AnnexD
        {
            get;
            set;
        }

        public Sections.Canadian.Clause13 Clause13
        {
            get;
            set;
        }

        public Sections.Canadian.Clause25 Clause25
        {
            get;
            set;
        }
    }
}
