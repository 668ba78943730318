using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;

namespace PrideZa.ConnectionCheckAISC.Calculators_Refactored
{
    /// <summary>
    /// Subcode Checks for AISC, Applying UCIS method.
    /// </summary>
    public interface IBoltSubcodeChecksAISC
    {
        /// <summary>
        /// Get coefficients for AISC.
        /// </summary>
        /// <param name="ctx"> CheckResults data. </param>
        /// <param name="steelSettings"> Steel settings. </param>
        void GetCoefficients(BoltCheckResDataExt ctx, SteelUS steelSettings);

        /// <summary>
        /// Computation of active values and BoltTensionResistance.
        /// </summary>
        /// <param name="ctx"> CheckResults data. </param>
        void BoltTensionResistanceCheck(BoltCheckResDataExt ctx);

        /// <summary>
        /// Computation of active values and BoltShearResistance.
        /// </summary>
        /// <param name="ctx"> CheckResults data. </param>
        void BoltShearResistanceCheck(BoltCheckResDataExt ctx);

        /// <summary>
        /// Computation of BoltDesignBearingResistance.
        /// </summary>
        /// <param name="ctx"> CheckResults data. </param>
        /// <param name="bearingResistanceBase"> Bearing Resistance qu. </param>
        /// <returns> Bolt Design Bearing Resistance Capacity. </returns>
        double BoltDesignBearingResistance(BoltCheckResDataExt ctx, double bearingResistanceBase);

        /// <summary>
        /// Computation of BoltDesignTensionPullOutResistance.
        /// </summary>
        /// <param name="ctx"> CheckResults data. </param>
        /// <param name="nominalTensionPullOutResistance"> nominal Tension PullOut Resistance. </param>
        /// <returns> Bolt Design Tension PullOut Resistance. </returns>
        double BoltDesignTensionPullOutResistance(BoltCheckResDataExt ctx, double nominalTensionPullOutResistance);

        /// <summary>
        /// Interaction Tension Shear.
        /// </summary>
        /// <param name="ctx"> CheckResults data. </param>
        void InteractionTensionShear(BoltCheckResDataExt ctx);
    }
}
