using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using SyneLin.Connections.Data;
using System;

namespace PrideZa.ConnectionCheckAISC
{
    /// <summary>
    /// LRFD variant: the weld and base-metal strengths are the nominal values times φ (AISC 360-16 J2.4).
    /// </summary>
    public class WeldChecksLRFD : IWeldSubcodeChecksAISC
    {
        public void GetCoefficient(WeldCheckResDataExt ctx, SteelUS steelSettings)
        {
            ctx.PhiW = steelSettings.Calculation.Analysis.CodeFactors.LRFD.FilletWelds;
        }

        public void WeldCheck(WeldCheckResDataExt ctx)
        {
            // φRn = φ · Fnw · Awe of the governing element, e.g. 0.75 · 288 · 50 = 10800.
            ctx.WeldResistance = ctx.PhiW * ctx.FnWeld * ctx.WeldElemArea;
        }

        public void BaseMetalCheck(WeldCheckResDataExt ctx)
        {
            // FnBM = 0.6 · Fu on the fusion face: ABM = Awe · √2 for a fillet weld, ABM = Awe for a PJP weld.
            ctx.Awe = ctx.WeldElemArea;
            ctx.Fnbm = 0.6 * ctx.FuBaseMetal;
            ctx.Abm = ctx.WeldType2.IsPJP() ? ctx.Awe : ctx.Awe * Math.Sqrt(2);
            ctx.BaseMetalResistance = ctx.PhiW * ctx.Fnbm * ctx.Abm;
        }
    }
}
