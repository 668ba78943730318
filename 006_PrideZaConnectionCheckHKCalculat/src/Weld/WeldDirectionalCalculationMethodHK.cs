using PrideZa.ConnectionBasicTypes;

namespace PrideZa.ConnectionCheckHK.Calculators.Weld;

public class WeldDirectionalCalculationMethodHK : IWeldCalculationMethodHK
{
    public void Calculate(WeldCheckResDataExt ctx, WeldStressValuesElements weldStressElems)
    {
        // Starting at double.MinValue makes the first valid element win. With no elements, Fn and
        // therefore the unity check stay at double.MinValue.
        ctx.Fn = double.MinValue;
        double num = ctx.Thickness * ctx.Rnd;
        foreach (WeldStressValuesElement value in weldStressElems.Values)
        {
            double num2 = Math.Abs(value.Taux) * ctx.Thickness;
            double num3 = Math.Sqrt(Math.Pow(value.SigmaPerpendicular, 2.0) + Math.Pow(value.Tauy, 2.0)) * ctx.Thickness;
            // With tauy = 0 and sigma > 0, theta is pi/2 and K = 1.25*sqrt(1.5) ≈ 1.53. With sigma
            // = 0, K ≈ 1.08. If both are zero theta is 0, K ≈ 1.08 and the transverse term is zero,
            // so the element is still compared on its longitudinal term.
            double num4 = Math.Atan2(value.SigmaPerpendicular, Math.Abs(value.Tauy));
            double num5 = 1.25 * Math.Sqrt(1.5 / (1.0 + Math.Pow(Math.Cos(num4), 2.0)));
            double num6 = num5 * num;
            // This is the sum of squared ratios without a square root, and it is reported directly
            // as the unity check.
            double num7 = Math.Pow(num2 / num, 2.0) + Math.Pow(num3 / num6, 2.0);
            if (num7 > ctx.Fn)
            {
                ctx.LengthElem = value.ElementArea / ctx.Thickness;
                ctx.WeldLongitudinalForce = num2;
                ctx.WeldTransversalForce = num3;
                ctx.WeldLongitudinalResistance = num;
                ctx.WeldTransversalResistance = num6;
                ctx.WeldTheta_HK = num4;
                ctx.WeldCoeffK_HK = num5;
                ctx.Fn = num7;
            }
        }
    }

    /// <inheritdoc />
    public void UnityCheckWeldExt(WeldCheckResDataExt ctx)
    {
        ctx.UnityCheckWeld = ctx.Fn;
    }
}
