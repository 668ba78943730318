using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;

namespace PrideZa.ConnectionCheckAISC.Calculators_Refactored.SlipResistantBolt
{
    /// <summary>
    /// Subcode Checks for AISC, Applying UCIS method.
    /// </summary>
    public interface ISlipResistantBoltSubcodeChecksAISC
    {
        /// <summary>
        /// Computation of active values and BoltDesignShearResistance.
        /// </summary>
        /// <param name="ctx"> CheckResults data. </param>
        void BoltShearResistanceCheck(PreloadedBoltCheckResDataExt ctx);

        /// <summary>
        /// Computation of active values and BoltDesignTensionResistance.
        /// </summary>
        /// <param name="ctx"> CheckResults data. </param>
        void BoltTensionResistanceCheck(PreloadedBoltCheckResDataExt ctx);

        /// <summary>
        /// Computation of BoltDesignTensionPullOutResistance.
        /// </summary>
        /// <param name="ctx"> CheckResults data. </param>
        /// <param name="nominalTensionPullOutResistance"> nominal Tension PullOut Resistance. </param>
        /// <returns> Bolt Design Tension PullOut Resistance. </returns>
        double BoltDesignTensionPullOutResistance(
            PreloadedBoltCheckResDataExt ctx,
            double nominalTensionPullOutResistance);

        /// <summary>
        /// Factors applied in Slip resistant connections calculation.
        /// </summary>
        /// <param name="ctx"> CheckResults data. </param>
        /// <param name="steelSettings">Syeel settings.</param>
        void GetCoefficients(PreloadedBoltCheckResDataExt ctx, SteelUS steelSettings);

        /// <summary>
        /// Calculation of Factor Ksc.
        /// </summary>
        /// <param name="ctx"> CheckResults data. </param>
        void GetFactorKsc(PreloadedBoltCheckResDataExt ctx);
    }
}
