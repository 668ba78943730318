using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;

namespace PrideZa.ConnectionCheckAISC
{
    /// <summary>
    /// LRFD variant: the bearing strength fp,max is multiplied by φc (AISC 360-16 J8).
    /// </summary>
    public class CrtBlockChecksLRFD : ICrtBlockSubcodeChecksAISC
    {
        /// <summary>Resistance factor of concrete bearing, AISC 360-16 J8.</summary>
        public const double PhiConcreteBearing = 0.65;

        public void GetCoefficient(ConcreteBlockCheckResDataExt ctx, SteelUS steelSettings)
        {
            ctx.PhiCrt = PhiConcreteBearing;
        }

        public void GetFactoredConcreteBlockBearingStrength(ConcreteBlockCheckResDataExt ctx)
        {
            // e.g. fp,max = 38.25 gives 0.65 · 38.25 ≈ 24.9.
            ctx.CrtBearingStrength = ctx.PhiCrt * ctx.FckExt;
        }

        public void UnityCheckStressExt(ConcreteBlockCheckResDataExt ctx)
        {
            ctx.UnityCheckStress = ctx.AverageStress / ctx.CrtBearingStrength;
        }
    }
}
