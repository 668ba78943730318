using SyneLin.ConnectionCalculator.Helpers;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using System;

namespace PrideZa.ConnectionCheckAISC.Calculators_Refactored.Anchor
{
    /// <summary>
    /// Stand-off Anchor Checks in ASD.
    /// </summary>
    public class StandOffAnchorChecksASD : IStandOffAnchorSubcodeChecksAISC
    {
        /// <summary>
        /// Get coefficients for ASD.
        /// </summary>
        /// <param name="ctx"> CheckResults data. </param>
        /// <param name="steelSettings"> Steel settings. </param>
        public void GetCoefficients(AnchorCheckResDataExt ctx, SteelUS steelSettings)
        {
            // Must run before the other checks here, because every resistance in this class
            // divides by Omega. Omega is taken from the bolt tension and shear factor.
            ctx.Omega = steelSettings.Calculation.Analysis.CodeFactors.ASD.TensileAndShearStrengthBolts;
        }

        /// <summary>
        /// StandOff Tensile Capacity Check.
        /// </summary>
        /// <param name="ctx"> CheckResults data. </param>
        public void StandOffTensileCapacityCheck(AnchorCheckResDataExt ctx)
        {
            ctx.BoltTensionResistance = (ctx.AnchorAreaRedByThread * ctx.ConnectorFy) / ctx.Omega;
        }

        /// <summary>
        /// StandOff Compression Capacity Check.
        /// </summary>
        /// <param name="ctx"> CheckResults data. </param>
        public void StandOffCompressionCapacity(AnchorCheckResDataExt ctx)
        {
            // Distance from mid-plate through the contact layer to the rod's mid-depth. For
            // example, plate 20, contact 10 and diameter 20 give 10 + 10 + 10 = 30, so LcStandOff
            // = 60.
            ctx.le = (ctx.BasePlateTh / 2) + ctx.BasePlateContactTh + (ctx.ConnectorDiameter / 2);
            ctx.LcStandOff = 2 * ctx.le;

            ctx.Is = ConnectorCalculatorHelper.GetConnectorMomentOfInertia(ctx.AnchorDiamRedByThread);
            ctx.r = Math.Sqrt(ctx.Is / ctx.AnchorAreaRedByThread);
            // Euler stress based on the thread-reduced radius of gyration. For example, E = 200000
            // and LcStandOff / r = 12 give Fe ≈ 9.87 · 200000 / 144 ≈ 13708.
            ctx.Fe = (Math.Pow(Math.PI, 2) * ctx.ConnectorE) / Math.Pow(ctx.LcStandOff / ctx.r, 2);
            ctx.FcrStandOffFstEq = ctx.LcStandOff / ctx.r <= 4.71 * Math.Sqrt(ctx.ConnectorE / ctx.ConnectorFy);
            ctx.Fcr = ctx.FcrStandOffFstEq ? Math.Pow(0.658, ctx.ConnectorFy / ctx.Fe) * ctx.ConnectorFy : 0.877 * ctx.Fe;
            ctx.CompressionResistance = (ctx.Fcr * ctx.AnchorAreaRedByThread) / ctx.Omega;
        }

        /// <summary>
        /// StandOff Shear Capacity Check.
        /// </summary>
        /// <param name="ctx"> CheckResults data. </param>
        public void StandOffShearCapacityCheck(AnchorCheckResDataExt ctx)
        {
            // For example, a reduced area of 100 gives Av = 84.4.
            ctx.Av = 0.844 * ctx.AnchorAreaRedByThread;
            // clanek G.6 page 5 /AISC code G.6 strana 3
            ctx.BoltShearResistanceAnchor = (0.6 * ctx.Av * ctx.ConnectorFy) / ctx.Omega;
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
            // Omega divides both sides, so while it is positive the choice rests only on Z against
            // 1.6·S. A tie falls to the capped branch and sets the flag.
            if ((ctx.PlasticSectionModulus * ctx.ConnectorFy / ctx.Omega) < (1.6 * ctx.ElasticSectionModulus * ctx.ConnectorFy / ctx.Omega))
            {
                ctx.MomentResistance = ctx.PlasticSectionModulus * ctx.ConnectorFy / ctx.Omega;
                ctx.BendingResistanceLimitReached = false;
            }
            else
            {
                ctx.MomentResistance = 1.6 * ctx.ElasticSectionModulus * ctx.ConnectorFy / ctx.Omega;
                ctx.BendingResistanceLimitReached = true;
            }
        }
    }
}
