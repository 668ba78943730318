using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using CI.StructModel.CodeEditions;

namespace PrideZa.ConnectionCheckAISC
{
    /// <summary>
    /// ASD variant: the friction resistance μ · C is divided by Ωc.
    /// </summary>
    public class BasePlateShearChecksASD : IBasePlateShearSubcodeChecksAISC
    {
        /// <summary>Safety factor of the friction between base plate and grout.</summary>
        public const double OmegaFriction = 2.0;

        public void GetCoefficient(BasePlateShearCheckResDataExt ctx, SteelUS steelSettings)
        {
            ctx.FrictionCoefficient = steelSettings.CalculationCommon.Analysis.ConcreteBlock.FrictionCoefficientConcrete;
            ctx.OmegaC = OmegaFriction;
        }

        public void BasePlateShearResistanceCheck(BasePlateShearCheckResDataExt ctx, SteelCodeEdition steelCodeEdition)
        {
            // e.g. μ 0.55, C 100 and Ωc 2 give 27.5.
            ctx.Vr = ctx.FrictionCoefficient * ctx.Nsd / ctx.OmegaC;
        }
    }
}
