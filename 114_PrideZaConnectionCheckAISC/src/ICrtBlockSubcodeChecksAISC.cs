using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;

namespace PrideZa.ConnectionCheckAISC
{
    /// <summary>
    /// Subcode Checks for AISC, Applying UCIS method.
    /// </summary>
    public interface ICrtBlockSubcodeChecksAISC
    {
        /// <summary>
        /// Get ConcreteBlockShear coefficients for AISC.
        /// </summary>
        /// <param name="ctx"> CheckResults data. </param>
        /// <param name="steelSettings"> Steel settings. </param>
        void GetCoefficient(ConcreteBlockCheckResDataExt ctx, SteelUS steelSettings);
        
        /// <summary>
        /// Factored Concrete Block Bearing Strength, clause J7.
        /// </summary>
        /// <param name="ctx"> CheckResults data. </param>
        void GetFactoredConcreteBlockBearingStrength(ConcreteBlockCheckResDataExt ctx);

        /// <summary>
        /// Stress Stress Extended Unity Check.
        /// </summary>
        /// <param name="ctx"> CheckResults data. </param>
        void UnityCheckStressExt(ConcreteBlockCheckResDataExt ctx);
    }
}
