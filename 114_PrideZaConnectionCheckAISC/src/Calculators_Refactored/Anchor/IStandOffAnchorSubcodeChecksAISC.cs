using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;

namespace PrideZa.ConnectionCheckAISC.Calculators_Refactored.Anchor
{
    /// <summary>
    /// Stand-off Anchor Checks.
    /// </summary>
    public interface IStandOffAnchorSubcodeChecksAISC
    {
        /// <summary>
        /// Get coefficients.
        /// </summary>
        /// <param name="ctx"> CheckResults data. </param>
        /// <param name="steelSettings"> Steel settings. </param>
        void GetCoefficients(AnchorCheckResDataExt ctx, SteelUS steelSettings);

        /// <summary>
        /// StandOff Tensile Capacity Check.
        /// </summary>
        /// <param name="ctx"> CheckResults data. </param>
        void StandOffTensileCapacityCheck(AnchorCheckResDataExt ctx);

        /// <summary>
        /// StandOff Shear Capacity Check.
        /// </summary>
        /// <param name="ctx"> CheckResults data. </param>
        void StandOffShearCapacityCheck(AnchorCheckResDataExt ctx);

        /// <summary>
        /// StandOff Compression Capacity Check.
        /// </summary>
        /// <param name="ctx"> CheckResults data. </param>
        void StandOffCompressionCapacity(AnchorCheckResDataExt ctx);

        /// <summary>
        /// StandOff Bending Capacity Check.
        /// </summary>
        /// <param name="ctx"> CheckResults data. </param>
        void StandOffBendingCapacityCheck(AnchorCheckResDataExt ctx);
    }
}
