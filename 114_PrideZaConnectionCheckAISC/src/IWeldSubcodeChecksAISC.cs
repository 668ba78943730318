using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;

namespace PrideZa.ConnectionCheckAISC
{
    /// <summary>
    /// Subcode Checks for AISC, Applying UCIS method.
    /// </summary>
    public interface IWeldSubcodeChecksAISC
    {
        /// <summary>
        /// Get Weld coefficients for AISC.
        /// </summary>
        /// <param name="ctx"> CheckResults data. </param>
        /// <param name="steelSettings"> Steel settings. </param>
        void GetCoefficient(WeldCheckResDataExt ctx, SteelUS steelSettings);

        /// <summary>
        /// Weld Check.
        /// </summary>
        /// <param name="ctx"> CheckResults data. </param>
        void WeldCheck(WeldCheckResDataExt ctx);

        /// <summary>
        /// Base Metal Check.
        /// </summary>
        /// <param name="ctx"> CheckResults data. </param>
        void BaseMetalCheck(WeldCheckResDataExt ctx);
    }
}
