using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using CI.StructModel.CodeEditions;

namespace PrideZa.ConnectionCheckAISC
{
    /// <summary>
    /// LRFD variant: the friction resistance μ · C is multiplied by φc. It also sets the factors
    /// that the shear lug checks (ShearIronCalculationDecoratorLRFD) read afterwards.
    /// </summary>
    public class BasePlateShearChecksLRFD : IBasePlateShearSubcodeChecksAISC
    {
        /// <summary>Resistance factor of the friction between base plate and grout.</summary>
        public const double PhiFriction = 0.75;

        /// <summary>Resistance factor of the concrete bearing on a shear lug.</summary>
        public const double PhiShearLugBearing = 0.6;

        /// <summary>Resistance factor of the concrete breakout in front of a shear lug.</summary>
        public const double PhiShearLugBreakout = 0.75;

        public void GetCoefficient(BasePlateShearCheckResDataExt ctx, SteelUS steelSettings)
        {
            ctx.FrictionCoefficient = steelSettings.CalculationCommon.Analysis.ConcreteBlock.FrictionCoefficientConcrete;
            ctx.PhiC = PhiFriction;
            ctx.PhiBr = PhiShearLugBearing;
            ctx.PhiS = PhiShearLugBreakout;
        }

        public void BasePlateShearResistanceCheck(BasePlateShearCheckResDataExt ctx, SteelCodeEdition steelCodeEdition)
        {
            // e.g. φc 0.75, μ 0.55 and C 100 give 41.25.
            ctx.Vr = ctx.PhiC * ctx.FrictionCoefficient * ctx.Nsd;
        }
    }
}
