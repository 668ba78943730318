using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using SyneLin.Connections.Data;
using System;

namespace PrideZa.ConnectionCheckAISC
{
    /// <summary>
    /// ASD variant: the weld and base-metal strengths are the nominal values divided by Ω (AISC 360-16 J2.4).
    /// </summary>
    public class WeldChecksASD : IWeldSubcodeChecksAISC
    {
        public void GetCoefficient(WeldCheckResDataExt ctx, SteelUS steelSettings)
        {
            ctx.OmegaW = steelSettings.Calculation.Analysis.CodeFactors.ASD.FilletWelds;
        }

        public void WeldCheck(WeldCheckResDataExt ctx)
        {
            // Rn / Ω = Fnw · Awe / Ω of the governing element, e.g. 288 · 50 / 2 = 7200.
            ctx.WeldResistance = ctx.FnWeld * ctx.WeldElemArea / ctx.OmegaW;
        }

        public void BaseMetalCheck(WeldCheckResDataExt ctx)
        {
            // FnBM = 0.6 · Fu on the fusion face: ABM = Awe · √2 for a fillet weld, ABM = Awe for a PJP weld.
            ctx.Awe = ctx.WeldElemArea;
            ctx.Fnbm = 0.6 * ctx.FuBaseMetal;
            ctx.Abm = ctx.WeldType2.IsPJP() ? ctx.Awe : ctx.Awe * Math.Sqrt(2);
            ctx.BaseMetalResistance = ctx.Fnbm * ctx.Abm / ctx.OmegaW;
        }
    }
}
