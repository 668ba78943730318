/*
 * Holds the smallest root: the shared sections from DetailProjectSettingsRootBase plus three base
 * section types. It uses plain AnalysisAndChecks rather than the prestressing variant used by the
 * other roots.
 */
using PrideZa.SharedSettings.Models;

namespace PrideZa.DetailSharedSettings.UI.Codes
{
    public class DetailDefault : DetailProjectSettingsRootBase, IRoot
    {
        public Sections.AnalysisAndChecks AnalysisAndChecks
        {
            get; 
            set;
        }

        public Sections.AnchorageLengthReductionFactorForLongitudinalBars AnchorageLengthReductionFactorForLongitudinalBars
        {
            get;
            set;
        }

        public Sections.AnchorageLengthReductionFactorForTransversalBars AnchorageLengthReductionFactorForTransversalBars
        {
            get;
            set;
        }
    }
}
