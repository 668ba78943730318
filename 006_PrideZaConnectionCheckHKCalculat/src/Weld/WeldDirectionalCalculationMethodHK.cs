/*
 * For each weld stress element, converts stresses to forces by multiplying by the throat
 * thickness. The transverse resistance is raised by a factor K that depends on the load angle. The
 * sum of the squared longitudinal and transverse ratios is formed, and the element with the
 * highest sum is kept, with its forces, resistances, angle and K stored in ctx. UnityCheckWeldExt
 * then reports that highest sum.
 */
using PrideZa.ConnectionBasicTypes;

namespace PrideZa.ConnectionCheckHK.Calculators.Weld;

public class WeldDirectionalCalculationMethodHK : IWeldCalculationMethodHK
{
    public void Calculate(WeldCheckResDataExt ctx, WeldStressValuesElements weldStressElems)
    {
        // Starting at MinValue means the first element is always recorded. With no elements, Fn
        // stays at MinValue.
        ctx.Fn = double.MinValue;
        double longitudinalResistance = ctx.Thickness * ctx.Rnd;
        foreach (WeldStressValuesElement weldStressElem in weldStressElems.Values)
        {
            double longitudinalForce = Math.Abs(weldStressElem.Taux) * ctx.Thickness;
            double transversalForce = Math.Sqrt(Math.Pow(weldStressElem.SigmaPerpendicular, 2.0) + Math.Pow(weldStressElem.Tauy, 2.0)) * ctx.Thickness;
            // With tauy = 0 and sigma > 0, theta is pi/2 and K = 1.25*sqrt(1.5) ≈ 1.53. With sigma
            // = 0, K ≈ 1.08. If both are zero theta is 0, K ≈ 1.08 and the transverse term is zero,
            // so the element is still compared on its longitudinal term.
            double theta = Math.Atan2(weldStressElem.SigmaPerpendicular, Math.Abs(weldStressElem.Tauy));
            double coeffK = 1.25 * Math.Sqrt(1.5 / (1.0 + Math.Pow(Math.Cos(theta), 2.0)));
            double transversalResistance = coeffK * longitudinalResistance;
            // Example: a longitudinal ratio of 0.6 and a transverse ratio of 0.8 give 0.36 + 0.64
            // = 1.0.
            double unityCheck = Math.Pow(longitudinalForce / longitudinalResistance, 2.0) + Math.Pow(transversalForce / transversalResistance, 2.0);
            if (unityCheck > ctx.Fn)
            {
                // The element length is recovered by dividing the element area by the thickness.
                ctx.LengthElem = weldStressElem.ElementArea / ctx.Thickness;
                ctx.WeldLongitudinalForce = longitudinalForce;
                ctx.WeldTransversalForce = transversalForce;
                ctx.WeldLongitudinalResistance = longitudinalResistance;
                ctx.WeldTransversalResistance = transversalResistance;
                ctx.WeldTheta_HK = theta;
                ctx.WeldCoeffK_HK = coeffK;
                ctx.Fn = unityCheck;
            }
        }
    }

    /// <inheritdoc />
    public void UnityCheckWeldExt(WeldCheckResDataExt ctx)
    {
        ctx.UnityCheckWeld = ctx.Fn;
    }
}
