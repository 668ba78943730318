/*
 * Holds the ACI-specific settings sections of a detail project alongside the shared sections from
 * DetailProjectSettingsRootBase. All properties are auto-properties without initializers, so each
 * is null until assigned.
 */
using PrideZa.SharedSettings.Models;

namespace PrideZa.DetailSharedSettings.UI.Codes
{
    /// <summary>
    /// Registered through RegisterFormViewModel together with the DetailACI factory providers, form
    /// view model and resource types.
    /// </summary>
    public class DetailACI : DetailProjectSettingsRootBase, IRoot
    {
        public Sections.AnalysisAndChecksWithPrestressing AnalysisAndChecks
        {
            get;
            set;
        }

        public Sections.AnchorageLengthReductionFactorForLongitudinalBarsACI AnchorageLengthReductionFactorForLongitudinalBars
        {
            get;
            set;
        }

        public Sections.AnchorageLengthReductionFactorForTransversalBarsACI AnchorageLengthReductionFactorForTransversalBars
        {
            get;
            set;
        }

        public Sections.MaterialFactorsACI MaterialFactors
        {
            get;
            set;
        }

        public Sections.DetailingRulesACI DetailingRules
        {
            get;
            set;
        }

        public Sections.CheckStresACI CheckStress
        {
            get;
            set;
        }

        /// <summary>
        /// The sections above sit directly in Sections, while Chapter17 and the four chapter
        /// sections below come from the Sections.ACI namespace.
        /// </summary>
        public Sections.ACI.Chapter17ACI Chapter17
        {
            get;
            set;
        }

        public Sections.ACI.ChapterDAISC ChapterD
        {
            get;
            set;
        }

        public Sections.ACI.ChapterEAISC ChapterE
        {
            get;
            set;
        }

        public Sections.ACI.ChapterFAISC ChapterF
        {
            get;
            set;
        }

        public Sections.ACI.ChapterGAISC ChapterG
        {
            get;
            set;
        }
    }
}
