using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;

namespace PrideZa.ConnectionCheckAISC
{
    /// <summary>
    /// ASD variant: the bearing strength fp,max is divided by Ωc (AISC 360-16 J8).
    /// </summary>
    public class CrtBlockChecksASD : ICrtBlockSubcodeChecksAISC
    {
        /// <summary>Safety factor of concrete bearing, AISC 360-16 J8.</summary>
        public const double OmegaConcreteBearing = 2.31;

        public void GetCoefficient(ConcreteBlockCheckResDataExt ctx, SteelUS steelSettings)
        {
            ctx.OmegaCrt = OmegaConcreteBearing;
        }

        public void GetFactoredConcreteBlockBearingStrength(ConcreteBlockCheckResDataExt ctx)
        {
            // e.g. fp,max = 38.25 gives 38.25 / 2.31 ≈ 16.6.
            ctx.CrtBearingStrength = ctx.FckExt / ctx.OmegaCrt;
        }

        public void UnityCheckStressExt(ConcreteBlockCheckResDataExt ctx)
        {
            ctx.UnityCheckStress = ctx.AverageStress / ctx.CrtBearingStrength;
        }
    }
}
