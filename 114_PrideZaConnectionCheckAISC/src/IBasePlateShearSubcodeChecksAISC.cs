using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using CI.StructModel.CodeEditions;

namespace PrideZa.ConnectionCheckAISC
{
    /// <summary>
    /// BasePlate Check Interface.
    /// </summary>
    public interface IBasePlateShearSubcodeChecksAISC
    {
        /// <summary>
        /// Get BasePlate coefficients.
        /// </summary>
        /// <param name="ctx"> CheckResults data. </param>
        /// <param name="steelSettings"> Steel settings. </param>
        public void GetCoefficient(BasePlateShearCheckResDataExt ctx, SteelUS steelSettings);

        /// <summary>
        /// BasePlate Shear Resistance Check.
        /// </summary>
        /// <param name="ctx"> CheckResults data. </param>
        /// <param name="steelCodeEdition"> SteelCodeEdition. </param>
        void BasePlateShearResistanceCheck(BasePlateShearCheckResDataExt ctx, SteelCodeEdition steelCodeEdition);
    }
}
