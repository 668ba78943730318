/*
 * Finds the weld element with the largest resultant stress and copies that element's stress
 * components and length into the context. UnityCheckWeldExt then divides that maximum by ctx.Rnd,
 * so Calculate must run first.
 */
using System;
using PrideZa.ConnectionBasicTypes;

namespace PrideZa.ConnectionCheckHK.Calculators.Weld;

public class WeldSimplifiedCalculationMethodHK : IWeldCalculationMethodHK
{
    public void Calculate(WeldCheckResDataExt ctx, WeldStressValuesElements weldStressElems)
    {
        // Starting at MinValue lets the first element always win. With no elements, Fn stays at
        // MinValue.
        ctx.Fn = double.MinValue;
        foreach (WeldStressValuesElement weldStressElem in weldStressElems.Values)
        {
            // Length along the weld, for example area 50 over thickness 5 gives 10.
            double l_dElemLength = weldStressElem.ElementArea / ctx.Thickness;

            double l_dFn = Math.Sqrt(Math.Pow(weldStressElem.SigmaPerpendicular, 2) +
                                     Math.Pow(weldStressElem.Taux, 2) + Math.Pow(weldStressElem.Tauy, 2));

            // Save max
            if (l_dFn > ctx.Fn)
            {
                ctx.Fn = l_dFn;
                ctx.SigmaPerpendicular = Math.Abs(weldStressElem.SigmaPerpendicular);
                ctx.Taux = Math.Abs(weldStressElem.Taux);
                ctx.Tauy = Math.Abs(weldStressElem.Tauy);
                ctx.LengthElem = l_dElemLength;
            }
        }
    }

    public void UnityCheckWeldExt(WeldCheckResDataExt ctx)
    {
        // Unity check is determined as the maximum weld strength divided by the design weld resis
        ctx.UnityCheckWeld = ctx.Fn / ctx.Rnd;
    }
}
