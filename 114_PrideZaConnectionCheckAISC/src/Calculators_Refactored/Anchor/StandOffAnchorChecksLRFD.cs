using SyneLin.ConnectionCalculator.Helpers;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using System;

namespace PrideZa.ConnectionCheckAISC.Calculators_Refactored.Anchor
{
    /// <summary>
    /// Stand-off Anchor Checks in LRFD.
    /// </summary>
    public class StandOffAnchorChecksLRFD : IStandOffAnchorSubcodeChecksAISC
    {
        /// <summary>
        /// Get coefficients for LRFD.
        /// </summary>
        /// <param name="ctx"> CheckResults data. </param>
        /// <param name="steelSettings"> Steel settings. </param>
        public void GetCoefficients(AnchorCheckResDataExt ctx, SteelUS steelSettings)
        {
            // Must run before the other checks here, because every resistance in this class is
            // multiplied by PhiLRFD. PhiLRFD is taken from the bolt tension and shear factor.
            ctx.PhiLRFD = steelSettings.Calculation.Analysis.CodeFactors.LRFD.TensileAndShearStrengthBolts;
        }

        /// <summary>
        /// StandOff Tensile Capacity Check.
        /// </summary>
        /// <param name="ctx"> CheckResults data. </param>
        public void StandOffTensileCapacityCheck(AnchorCheckResDataExt ctx)
        {
            ctx.BoltTensionResistance = ctx.PhiLRFD * ctx.AnchorAreaRedByThread * ctx.ConnectorFy;
        }

        /// <summary>
        /// StandOff Compression Capacity Check.
        /// </summary>
        /// <param name="ctx"> CheckResults data. </param>
        public void StandOffCompressionCapacity(AnchorCheckResDataExt ctx)
        {
            // Distance from mid-plate through the contact layer to the rod's mid-depth. For
            // example, plate 20, contact 10 and diameter 20 give le = 30 and LcStandOff = 60.
            ctx.le = (ctx.BasePlateTh / 2) + ctx.BasePlateContactTh + (ctx.ConnectorDiameter / 2);
            ctx.LcStandOff = 2 * ctx.le;

            ctx.Is = ConnectorCalculatorHelper.GetConnectorMomentOfInertia(ctx.AnchorDiamRedByThread);
            ctx.r = Math.Sqrt(ctx.Is / ctx.AnchorAreaRedByThread);
            ctx.Fe = (Math.Pow(Math.PI, 2) * ctx.ConnectorE) / Math.Pow(ctx.LcStandOff / ctx.r, 2);
            // Stored on ctx so the result can show which Fcr equation applied. True selects the
            // 0.658 power form, false selects 0.877·Fe.
            ctx.FcrStandOffFstEq = ctx.LcStandOff / ctx.r <= 4.71 * Math.Sqrt(ctx.ConnectorE / ctx.ConnectorFy);
            ctx.Fcr = ctx.FcrStandOffFstEq ? Math.Pow(0.658, ctx.ConnectorFy / ctx.Fe) * ctx.ConnectorFy : 0.877 * ctx.Fe;
            ctx.CompressionResistance = ctx.PhiLRFD * ctx.Fcr * ctx.AnchorAreaRedByThread;
        }

        /// <summary>
        /// StandOff Shear Capacity Check.
        /// </summary>
        /// <param name="ctx"> CheckResults data. </param>
        public void StandOffShearCapacityCheck(AnchorCheckResDataExt ctx)
        {
            // For example, a reduced area of 100 gives Av = 84.4, so the resistance is PhiLRFD ·
            // 0.6 · 84.4 · Fy.
            ctx.Av = 0.844 * ctx.AnchorAreaRedByThread;
            // clanek G.6 page 5 /AISC code G.6 strana 3
            ctx.BoltShearResistanceAnchor = ctx.PhiLRFD * 0.6 * ctx.Av * ctx.ConnectorFy;
        }

        /// <summary>
        /// StandOff Bending Capacity Check.
        /// </summary>
        /// <param name="ctx"> CheckResults data. </param>
        public void StandOffBendingCapacityCheck(AnchorCheckResDataExt ctx)
        {
            ctx.PlasticSectionModulus = ConnectorCalculatorHelper.GetConnectorPlasticSectionModulus(ctx.AnchorDiamRedByThread);
            ctx.Is = ConnectorCalculatorHelper.GetConnectorMomentOfInertia(ctx.AnchorDiamRedByThread);
            ctx.ElasticSectionModulus = 2 * ctx.Is / (ctx.AnchorDiamRedByThread);
            // PhiLRFD multiplies both sides, so while it is positive the choice rests only on Z
            // against 1.6·S. For example, Z = 1.7·S takes the capped branch and sets the flag, and
            // a tie does the same.
            if (ctx.PhiLRFD * ctx.PlasticSectionModulus * ctx.ConnectorFy < ctx.PhiLRFD * 1.6 * ctx.ElasticSectionModulus * ctx.ConnectorFy)
            {
                ctx.MomentResistance = ctx.PhiLRFD * ctx.PlasticSectionModulus * ctx.ConnectorFy;
                ctx.BendingResistanceLimitReached = false;
            }
            else
            {
                ctx.MomentResistance = ctx.PhiLRFD * 1.6 * ctx.ElasticSectionModulus * ctx.ConnectorFy;
                ctx.BendingResistanceLimitReached = true;
            }
        }
    }
}
