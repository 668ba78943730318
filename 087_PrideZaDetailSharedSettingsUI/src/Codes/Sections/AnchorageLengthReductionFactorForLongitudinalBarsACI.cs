/*
 * Extends the base longitudinal-bar anchorage section with two double values for 90 and 180 degree
 * hooks. The class is marked with the KeyPrefix attribute set to ACI.
 */
using PrideZa.SharedSettings.Attributes;

namespace PrideZa.DetailSharedSettings.UI.Codes.Sections
{
    /// <summary>
    /// AnchorageLengthReductionFactorForLongitudinalBarsACI
    /// </summary>
    [KeyPrefix("ACI")]
    public class AnchorageLengthReductionFactorForLongitudinalBarsACI : AnchorageLengthReductionFactorForLongitudinalBars
    {       
        /// <summary>
        /// Degree 90
        /// </summary>
        public double DegreeHook90
        {
            // Both hook values default to 0 until set, and no range is enforced here.
            get;
            set;
        }

        /// <summary>
        /// Degree180
        /// </summary>
        public double DegreeHook180
        {
            get;
            set;
        }
    }
}
