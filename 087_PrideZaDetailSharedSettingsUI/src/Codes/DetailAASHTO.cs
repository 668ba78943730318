/*
 * Holds the AASHTO-specific settings sections of a detail project on top of the shared sections
 * inherited from DetailProjectSettingsRootBase. Every property is an auto-property without an
 * initializer, so each section stays null until code assigns it.
 */
using PrideZa.SharedSettings.Models;

namespace PrideZa.DetailSharedSettings.UI.Codes
{
    /// <summary>
    /// One of the five root types that ServiceCollectionExtensions passes to RegisterFormViewModel.
    /// It is paired there with its own metric, imperial and general factory providers, form view
    /// model and resource type.
    /// </summary>
    public class DetailAASHTO : DetailProjectSettingsRootBase, IRoot
    {    
        public Sections.AnalysisAndChecksWithPrestressing AnalysisAndChecks
        {
            get;
            set;
        }

        public Sections.AASHTO.AnchorageLengthReductionFactorForLongitudinalBarsAASHTO AnchorageLengthReductionFactorForLongitudinalBars
        {
            get;
            set;
        }

        public Sections.AASHTO.AnchorageLengthReductionFactorForTransversalBarsAASHTO AnchorageLengthReductionFactorForTransversalBars
        {
            get;
            set;
        }

        public Sections.AASHTO.MaterialFactorsAASHTO MaterialFactors
        {
            get;
            set;
        }

        public Sections.AASHTO.DetailingRulesAASHTO DetailingRules
        {
            get;
            set;
        }

        public Sections.AASHTO.CheckStresAASHTO CheckStress
        {
            get;
            set;
        }

        public Sections.AASHTO.Chapter17ACI Chapter17
        {
            get;
            set;
        }

        public Sections.AASHTO.Chapter_6_5_LRFD Chapter_6_5
        {
            get;
            set;
        }
    }
}
