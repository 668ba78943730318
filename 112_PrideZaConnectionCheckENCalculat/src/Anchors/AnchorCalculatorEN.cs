/*
 * Runs the EN checks for a single anchor in one load case and writes every input, intermediate
 * value and unity check into the shared ctx record. The constructor stores ctx, the steel settings
 * and the anchorage-type factory. Initialize must be called first: it copies connector, grid,
 * geometry and force data into ctx, then derives washer, force, stand-off, factor and
 * reinforcement values in a fixed order. ExecuteChecks then asks the factory for an anchorage
 * calculation, which calls back the public check methods. Each check reports its ratio to
 * UnityCheckManager. Interaction checks read ratios stored by earlier checks, so they have to run
 * after them.
 */
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.ConnectionCalculator.Helpers;
using SyneLin.ConnectionCalculator.Rules;
using SyneLin.Connections.Wrapper;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Data;
using CI.Connections.Data;
using CI.Geometry3D;
using CI.StructModel.Libraries.Material.ECEN;
using PrideZa.ConnectionBasicTypes.Check.Anchors;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.ConnectionCheck;
using PrideZa.ConnectionCheck.Common;
using PrideZa.ConnectionCheck.GeometricCalculations.AnchorsInteractionBetweenBasePlates;
using PrideZa.ConnectionCheck.GeometricCalculations.ConcreteBlockAnchorsGeometryCalculator;
using PrideZa.ConnectionCheck.GeometricCalculations.ConeBreakoutAreas;
using System;
using System.Collections.Generic;
using System.Linq;
using CI.Analysis;
using PrideZa.ConnectionBasicTypes.Check.DTO;

namespace PrideZa.ConnectionCheckEN.Calculators.Anchors;

/// <summary>
/// Each instance writes into the single ctx fixed at construction. A second call to Initialize
/// overwrites the anchor, load-case and force fields but leaves results from earlier checks in
/// place unless a later check replaces them.
/// </summary>
public class AnchorCalculatorEN : IAnchorCalculatorEN
{
    /// <summary>
    /// Readonly reference, but its contents change throughout: inputs go in during Initialize, and
    /// each check adds its coefficients, resistances and unity checks.
    /// </summary>
    private readonly AnchorCheckResDataExt ctx;

    /// <summary>
    /// Source of the gamma factors, the cracked-concrete flag, the thread reduction setting and the
    /// breakout check type read during Initialize and GetFactors.
    /// </summary>
    private readonly SteelEN steelSettings;

    /// <summary>
    /// Used only in ExecuteChecks to choose, from ctx, which resistance checks are run.
    /// </summary>
    private readonly IAnchorageTypeFactory anchorageTypeFactory;

    /// <summary>
    /// This and the following fields are assigned only in Initialize, so every check method may run
    /// only after Initialize.
    /// </summary>
    private IConcreteBlock concreteBlock;

    /// <summary>
    /// Supplies the concrete block, base plate, base plate contact, anchor type data and the
    /// shear-plane-thread flag.
    /// </summary>
    private IOpenAnchorGrid fanchorGrid;

    private AnchorGeometryData anchorGeom;

    /// <summary>
    /// Read only by the cone breakout check, for the concrete normal force resultant and the lever
    /// arm.
    /// </summary>
    private ConcreteBlockStressData crtBlockStressData;

    /// <summary>
    /// Chooses the k coefficients: 7.7/11 or 8.9/12.7 for cone breakout, 7.5/10.5 for pull-out,
    /// 8.7/12.2 for blow-out and 1.7/2.4 for shear breakout.
    /// </summary>
    private bool isCrackedConcrete;

    /// <summary>
    /// The bearing check indexes ctx.BoltBearForces with each plate's position in this list, so the
    /// two must stay in the same order.
    /// </summary>
    private IList<IOpenConnectorGridPart> allConnectedPlates;

    /// <summary>
    /// Matched to plates by the related plate UniqueId; a plate with no matching entry is skipped
    /// in the bearing check.
    /// </summary>
    private IList<BearingGeometryDataEN> bearingGeometryDatasEN;

    /// <summary>
    /// Used only by the hook and reinforcement pull-out calculation, to get clear distances to the
    /// nearest anchor and to the block edge.
    /// </summary>
    private IConcreteBlockAnchorsGeometryCalculator concreteBlockAnchorsGeometryCalculator;

    private IConnector connector;

    #region bolt tension resistance functions
    /// <summary>
    /// bolt tension resistance check
    /// </summary>
    /// <param name="defaultCalculation"></param>
    public void BoltTensionResistanceCheck(bool defaultCalculation = false)
    {
        // The first matching type branch wins; if no branch matches, BoltTensionResistance keeps
        // whatever value it already had.
        if (ctx.AnchorType.IsStraightAnchor())
        {
            // Nrks is stored for straight, general and headed stud anchors; the washer-plate/hook
            // and reinforcement branches leave Nrks untouched.
            ctx.Nrks = this.GetAnchorStraightTensionResistanceCharacteristic();
            ctx.BoltTensionResistance = GenericCalculatorEN.AnchorDesignResistance(ctx.Nrks, ctx.GammaMsTension_EN);
        }
        else if (ctx.AnchorType.IsGeneralAnchor())
        {
            double nrks;

            // A general anchor uses its user-given tension resistance only when custom properties
            // exist and pass IsValidTension; otherwise it falls back to the straight-anchor
            // formula.
            if (ctx.GeneralAnchorCheckResData.AreCustomPropertiesSpecified)
            {
                // The null-forgiving operator relies on AreCustomPropertiesSpecified, which
                // InitializeGeneralAnchorCheckResData sets only after finding custom properties.
                var generalAnchor = new GeneralAnchor(this.connector.Properties.CustomProperties!);

                if (generalAnchor.IsValidTension())
                {
                    ctx.GeneralAnchorCheckResData.IsValidTension = true;

                    nrks = generalAnchor.GetTensionResistance();
                }
                else
                {
                    nrks = this.GetAnchorStraightTensionResistanceCharacteristic();
                }
            }
            else
            {
                nrks = this.GetAnchorStraightTensionResistanceCharacteristic();
            }
            
            ctx.Nrks = nrks;
            ctx.BoltTensionResistance = GenericCalculatorEN.AnchorDesignResistance(nrks, ctx.GammaMsTension_EN);
        }
        else if (ctx.AnchorType.IsWasherPlateOrHookAnchor())
        {
            // Washer-plate and hook anchors also take the countersunk k2 coefficient and are
            // divided by Gamma_M2_EN instead of the anchor tension factor.
            var nrkWasher = GenericCalculatorEN.AnchorWasherPlateOrHookTensionResistanceCharacteristic(ctx.ThreadReductionFactor, ctx.ConnectorFu, ctx.ConnectorTensileArea, ctx.CoeffK2CountersunkAnchors);
            ctx.BoltTensionResistance = GenericCalculatorEN.AnchorDesignResistance(nrkWasher, ctx.Gamma_M2_EN);
        }
        else if (ctx.AnchorType.IsHeadedStudAnchor())
        {
            ctx.Nrks = GenericCalculatorEN.AnchorHeadedStudTensionResistanceCharacteristic(ctx.ConnectorFu, ctx.ConnectorGrossArea);
            ctx.BoltTensionResistance = GenericCalculatorEN.AnchorDesignResistance(ctx.Nrks, ctx.GammaMsTension_EN);
        }
        else if (ctx.AnchorType.IsReinforcementAnchor())
        {
            var nrk = GenericCalculatorEN.AnchorReinforcementTensionResistanceCharacteristic(ctx.ConnectorFu, ctx.ConnectorGrossArea);
            // Reinforcement anchors also use Gamma_M2_EN, and, like washer plates, do not store
            // Nrks.
            ctx.BoltTensionResistance = GenericCalculatorEN.AnchorDesignResistance(nrk, ctx.Gamma_M2_EN);
        }

        // With defaultCalculation set, only the resistance is filled in; no tension ratio is
        // written or reported.
        if (!defaultCalculation)
        {
            // No absolute value is taken, so a compressive force gives a negative ratio. Example:
            // 40 kN over 80 kN gives 0.5.
            ctx.UnityCheckTension = ctx.BoltTensionForce / ctx.BoltTensionResistance;
            UnityCheckManager.Update(ctx, ctx.UnityCheckTension, UnityCheckType.SetResult);
        }
    }

    /// <summary>
    /// Shared by the straight branch and both general-anchor fallbacks, so all three use the same
    /// thread-reduced characteristic value.
    /// </summary>
    private double GetAnchorStraightTensionResistanceCharacteristic()
    {
        return GenericCalculatorEN.AnchorStraightTensionResistanceCharacteristic(
            ctx.ThreadReductionFactor,
            ctx.ConnectorFu,
            ctx.ConnectorTensileArea);
    }

    #endregion

    #region cone breakout resistance functions
    /// <summary>
    /// cone breakout tension resistance check
    /// </summary>
    public void ConeTensionBreakoutResistanceCheck()
    {
        // Copies group geometry (anchor ids, Heff, edge distances, spacings, tension force and
        // area) that was computed for the whole anchor group.
        ctx.ListOfAncAnchorIDs = anchorGeom.ListOfAncAnchorIDs;
        ctx.Heff = anchorGeom.Heff;
        // Marked as reduced whenever any non-zero reduction was recorded.
        ctx.IsHeffReduced = anchorGeom.HeffReduction != 0;
        ctx.HeffReduction = anchorGeom.HeffReduction;
        ctx.CaMin = anchorGeom.CaMin;
        ctx.CaMax = anchorGeom.CaMax;
        ctx.S_AncMax = Math.Max(anchorGeom.SxAnc, anchorGeom.SyAnc);
        ctx.FtAnc = anchorGeom.Ft;
        // Eccentricity factor, capped at 1. Example: eNx = 0.05 and Heff = 0.1 give 1/(1 + 0.333)
        // = 0.75; a negative eccentricity would exceed 1 and is capped.
        ctx.PsiEcNx = Math.Min(1 / (1 + ((2 * anchorGeom.eNx) / 3 / ctx.Heff)), 1.0);
        ctx.PsiEcNy = Math.Min(1 / (1 + ((2 * anchorGeom.eNy) / 3 / ctx.Heff)), 1.0);
        ctx.PsiEcn = ctx.PsiEcNx * ctx.PsiEcNy;
        ctx.EccNx = anchorGeom.eNx;
        ctx.EccNy = anchorGeom.eNy;
        ctx.EccN = Math.Sqrt(Math.Pow(ctx.EccNx, 2) + Math.Pow(ctx.EccNy, 2));
        // Edge factor. Example: CaMin = 0.075 and Heff = 0.1 give 0.7 + 0.3·0.075/0.15 = 0.85.
        ctx.PsiSn = Math.Min(0.7 + (0.3 * ctx.CaMin / 1.5 / ctx.Heff), 1.0);
        // With Heff in metres this is 0.5 + 5·Heff, capped at 1. Example: Heff = 0.06 gives 0.8,
        // and Heff = 0.1 gives 1.0.
        ctx.PsiRen = Math.Min(0.5 + (ctx.Heff / 200 * 1000), 1.0);
        // Reference area of a single anchor, the square of side 3·Heff. Example: Heff = 0.1 gives
        // 0.09.
        ctx.Acn0 = 9 * Math.Pow(ctx.Heff, 2);
        ctx.Acn = anchorGeom.Anc;
        // Fc is divided by 1e6 and Heff multiplied by 1000, so the formula works in MPa and mm.
        // Example: k1 = 7.7, Fc = 30e6 and Heff = 0.1 give 7.7·5.477·1000 ≈ 42,170.
        ctx.Nrkc0 = ctx.CoeffK1ConeBreakOut * Math.Sqrt(ctx.Fc / 1e6) * Math.Pow(ctx.Heff * 1000, 1.5);
        ctx.Nrkc = ctx.Nrkc0 * (ctx.Acn / ctx.Acn0) * ctx.PsiSn * ctx.PsiRen * ctx.PsiEcn;
        
        // The compression-from-moment factor is applied only when the base plate is not separated
        // from the concrete by a gap.
        if (!ctx.BasePlateContactType.IsBasePlateContactGap())
        {
            // Ratio of the concrete compression resultant to the group tension force; below 0.8
            // the factor PsiMN stays 1.
            double tensionCoefficientForAnchors = crtBlockStressData.NormalForceResultant / anchorGeom.Ft;
            ctx.LeverArm = CalculatorUtil.GetDistanceBetweenAnchorsTensileCenterAndConcreteCompressionCenter(fanchorGrid, crtBlockStressData, anchorGeom);
            // PsiMN is 1 when CaMin < 1.5·Heff (compared after rounding both to 4 decimals) or
            // when the ratio is below 0.8; otherwise it is max(2 − z/(1.5·Heff), 1). Example: z =
            // 0.12 and Heff = 0.1 give 1.2.
            ctx.PsiMN = Math.Round(ctx.CaMin, 4) < Math.Round(1.5 * ctx.Heff, 4) || tensionCoefficientForAnchors < 0.8 ? 1 : Math.Max(2 - (ctx.LeverArm / 1.5 / ctx.Heff), 1.0);
            ctx.Nrkc *= ctx.PsiMN;
        }
        
        // GammaMc_EN is GammaC times GammaInst, as set in GetFactors.
        ctx.ConeBreakoutResistance = ctx.Nrkc / ctx.GammaMc_EN;
        // The ratio uses the group tension FtAnc, not this anchor's own BoltTensionForce.
        ctx.UnityCheckConeTensionRes = ctx.FtAnc / ctx.ConeBreakoutResistance;
        UnityCheckManager.Update(ctx, ctx.UnityCheckConeTensionRes, UnityCheckType.SetResult);
    }

    /// <summary>
    /// bond failure tension resistance check
    /// </summary>
    public void ConcretePullOutResistanceCheck()
    {
        // Hook and reinforcement anchors use the bond and anchorage-length method. Every other
        // type, straight anchors included, uses the head-bearing formula with ctx.Ah, which
        // SetWasherPlatesProperties sets only for washer plates and headed studs.
        if (ctx.AnchorType.IsHookAnchor() || ctx.AnchorType.IsReinforcementAnchor())
        {
            CalculateConcretePulloutResistanceForHookOrReinforcement();
        }
        else
        {
            CalculateConcretePulloutResistanceForWasherPlate();
        }

        // A negative ratio from a compressive force is clipped to zero.
        ctx.UnityCheckConcretePullOutRes = Math.Max(ctx.BoltTensionForce / ctx.ConcretePullOutResistance, 0);
        UnityCheckManager.Update(ctx, ctx.UnityCheckConcretePullOutRes, UnityCheckType.SetResult);
    }

    private void CalculateConcretePulloutResistanceForHookOrReinforcement()
    {
        // Fixed at 1, so the design tensile strength depends only on the capped 5% quantile and
        // GammaC.
        double concreteTensileStrengthReductionCoefficient = 1;
        
        // Cast with as, so the block material has to implement IMatConcreteECEN for the next line
        // to work.
        var crt = concreteBlock.Material as IMatConcreteECEN;
        // The 5% quantile tensile strength is capped at 3e6.
        ctx.AxialTensileStrength5Quantile = Math.Min(3e6, crt.Fctk_0_05);
        
        // Example: Fctk = 2.0e6 and GammaC = 1.5 give 1.333e6.
        ctx.DesignConcreteTensileStrength = concreteTensileStrengthReductionCoefficient * ctx.AxialTensileStrength5Quantile / ctx.GammaC_EN;
        
        ctx.Coefficient_eta1_EN = 1;
        // With the diameter in metres, η2 = min(1, (0.132 − d)/0.1). Example: d = 0.032 gives 1,
        // and d = 0.04 gives 0.92.
        ctx.Coefficient_eta2_EN = Math.Min(1, (0.132 - ctx.ConnectorDiameter) / 0.1);
        // Example: η1 = η2 = 1 and fctd = 1.333e6 give a bond stress of 3.0e6.
        ctx.UltimateBondStress = 2.25 * ctx.Coefficient_eta1_EN * ctx.Coefficient_eta2_EN * ctx.DesignConcreteTensileStrength;
        
        if (ctx.AnchorType.IsHookAnchor())
        {
            // Hook anchors get half the bond stress, which doubles the required anchorage length.
            ctx.UltimateBondStress *= 0.5;
        }

        ctx.ClearDistanceBetweenAnchors = concreteBlockAnchorsGeometryCalculator.GetClearDistanceToNearestAnchor(connector);
        ctx.ClearDistanceToConcreteBlockEdge = concreteBlockAnchorsGeometryCalculator.GetClearDistanceToNearestConcreteBlockEdge(connector);

        // cd is the smaller of half the clear spacing and the edge clearance. Example: 0.2 and
        // 0.08 give 0.08.
        ctx.Coefficient_cd_EN = Math.Min(0.5 * ctx.ClearDistanceBetweenAnchors, ctx.ClearDistanceToConcreteBlockEdge);

        // α1 is 0.7 only when cd exceeds 3·d; otherwise it is 1.
        var alpha_1_EN = ctx.Coefficient_cd_EN > 3 * ctx.ConnectorDiameter ? 0.7 : 1;
        // α2 is clamped to [0.7, 1]. Example: d = 0.02 and cd = 0.08 give 1 − 0.15·0.02/0.02 =
        // 0.85.
        var alpha_2_EN = Math.Min(1, Math.Max(0.7, 1 - (0.15 * (ctx.Coefficient_cd_EN - 3*ctx.ConnectorDiameter) / ctx.ConnectorDiameter)));
        var alpha_3_EN = 1;
        // is alpha_4_EN without welded cross-bars
        var alpha_4_EN = 1;
        var alpha_5_EN = 1;

        // Stored in the order α1 to α5 for reporting.
        ctx.CoefficientsAlphaForDesignAnchorageLength_EN = new double[] { alpha_1_EN, alpha_2_EN, alpha_3_EN, alpha_4_EN, alpha_5_EN };
        // The product α2·α3·α5 is not allowed below 0.7.
        var alpha = Math.Max(0.7, alpha_2_EN * alpha_3_EN * alpha_5_EN);

        // bond stress from equation (8.10) and (8.11)

        ctx.DesignStressOfAnchor = GetDesignStressOfAnchor(ctx.AnchorType);

        // GetDesignStressOfAnchor divides BoltTensionResistance, so BoltTensionResistanceCheck
        // must already have run. Example: d = 0.02, σsd = 400e6 and fbd = 3e6 give 0.005·133.3 ≈
        // 0.667.
        ctx.AnchorageLengthRequired = ctx.ConnectorDiameter / 4 * ctx.DesignStressOfAnchor / ctx.UltimateBondStress;

        // Minimum length is the largest of 0.3·lb,rqd, 10·d and 0.1. Example: 0.2, 0.2 and 0.1
        // give 0.2.
        ctx.AnchorageLengthMinimum = new double[] {0.3 * ctx.AnchorageLengthRequired, 10 * ctx.ConnectorDiameter, 0.1}.Max();
        
        // Example: α1 = 1 and α = 0.85 give max(0.2, 0.567) = 0.567.
        ctx.AnchorageLengthDesign = Math.Max(ctx.AnchorageLengthMinimum, alpha_1_EN * alpha * alpha_4_EN * ctx.AnchorageLengthRequired);
        // The embedment is compared with the minimum length, not the design length; the flag is
        // later ANDed into CheckStatus.
        ctx.IsAnchorageLengthSufficient = ctx.Hemb >= ctx.AnchorageLengthMinimum;
        // Steel capacity is scaled by embedment over design length. Example: Hemb = 0.4 and lbd =
        // 0.567 give about 70.6% of area·σsd.
        ctx.ConcretePullOutResistance = ctx.ConnectorGrossArea * ctx.DesignStressOfAnchor * ctx.Hemb / ctx.AnchorageLengthDesign;
    }

    /// <summary>
    /// Reached only from the hook/reinforcement branch; any other type throws
    /// InvalidOperationException.
    /// </summary>
    private double GetDesignStressOfAnchor(AnchorType anchorType)
    {
        return anchorType.IsHookAnchor()
            ? ctx.BoltTensionResistance / ctx.ConnectorTensileArea // the same as fud in EN 1992-1-1
            : anchorType.IsReinforcementAnchor()
                ? ctx.BoltTensionResistance / ctx.ConnectorGrossArea // the same as fyd in EN 1992-1-1
                : throw new InvalidOperationException();
    }

    private void CalculateConcretePulloutResistanceForWasherPlate()
    {
        // The pull-out coefficient k2 is 7.5 for cracked concrete and 10.5 for uncracked concrete.
        ctx.CoeffK2PullOut = isCrackedConcrete ? 7.5 : 10.5;
        // Example: k2 = 7.5, Ah = 0.001 and Fc = 30e6 give 225,000.
        ctx.Nrkp = ctx.CoeffK2PullOut * ctx.Ah * ctx.Fc;
        ctx.ConcretePullOutResistance = ctx.Nrkp / ctx.GammaMc_EN;
    }

    /// <summary>
    /// Blowout due to the eccentricity of the connecting component
    /// </summary>
    public void ConcreteSideFaceBlowOutResistanceCheck()
    {
        // The blow-out coefficient k5 is 8.7 for cracked concrete and 12.2 for uncracked concrete.
        ctx.CoeffK5 = isCrackedConcrete ? 8.7 : 12.2;

        // Only groups whose id list contains this anchor are evaluated. The highest ratio over
        // those groups, together with its inputs, is kept in ctx; if no group matches, ctx keeps
        // its previous blow-out values.
        foreach (var blow in anchorGeom.BlowOutAnchorsData.Values)
        {
            if (blow.ListOfBlowOutAnchorIDs != null && blow.ListOfBlowOutAnchorIDs.Contains(ctx.Id))
            {
                double nblowOut = blow.BlowOutCriticalAnchorsCount; // number of critical anchors
                double sBlowOut = blow.BlowOutSpacing; // spacing between critical anchors
                double c1blowOut = blow.BlowOutC1; // distance from centerline to edge
                double c2blowOut = blow.BlowOutC2; // shear breakout critical anchor edge distance
                double eccNb = blow.BlowOutEccN;
                double acnb = blow.BlowOutArea;
                double ftblowOut = blow.BlowOutForce; // shear breakout force

                // Reference area (4·c1)². Example: c1 = 0.05 gives 0.04.
                double acnb0 = Math.Pow(4 * c1blowOut, 2);
                // Edge factor using c2/(2·c1), capped at 1.
                double psiSnb = Math.Min(0.7 + (0.3 * c2blowOut / 2 / c1blowOut), 1);
                // Group factor, at least 1. Example: n = 2, s = 0.1 and c1 = 0.05 give 1.414 −
                // 0.414·0.5 ≈ 1.207.
                double psiGnb = Math.Max(Math.Sqrt(nblowOut) + ((1 - Math.Sqrt(nblowOut)) * sBlowOut / 4 / c1blowOut), 1.0);
                // Eccentricity factor over 4·c1, capped at 1.
                double psiEcnb = Math.Min(1 / (1 + (2 * eccNb / 4 / c1blowOut)), 1);
                // Lengths, area and strength are scaled to mm, mm² and MPa. Example: k5 = 8.7, c1
                // = 0.05, Ah = 0.001 and Fc = 30e6 give 8.7·50·31.62·5.477 ≈ 75,340.
                double nrkcb0 = ctx.CoeffK5 * c1blowOut * 1000 * Math.Sqrt(ctx.Ah * 1e6) * Math.Sqrt(ctx.Fc / 1e6);
                double nrkcb = nrkcb0 * acnb / acnb0 * psiSnb * psiGnb * psiEcnb;
                double concreteEdgeFailureResistance = nrkcb / ctx.GammaMc_EN;
                double unityCheckConcreteEdgefailureRes = ftblowOut / concreteEdgeFailureResistance;

                // A strict comparison, so with equal ratios the group met first stays decisive.
                if (unityCheckConcreteEdgefailureRes > ctx.UnityCheckConcreteEdgefailureRes)
                {
                    ctx.C1blowOut = c1blowOut;
                    ctx.C2blowOut = c2blowOut;
                    ctx.SblowOut = sBlowOut;
                    ctx.EccNb = eccNb;
                    ctx.PsiSnb = psiSnb;
                    ctx.PsiGnb = psiGnb;
                    ctx.PsiEcnb = psiEcnb;
                    ctx.Acnb = acnb;
                    ctx.Acnb0 = acnb0;
                    ctx.Nrkcb0 = nrkcb0;
                    ctx.NblowOut = nblowOut;
                    ctx.FtBlowOut = blow.BlowOutForce;
                    ctx.Nrkcb = nrkcb;
                    ctx.ConcreteEdgeFailureResistance = concreteEdgeFailureResistance;
                    ctx.UnityCheckConcreteEdgefailureRes = unityCheckConcreteEdgefailureRes;
                    ctx.ListOfBlowOutAnchorIDs = blow.ListOfBlowOutAnchorIDs;
                }
            }
        }

        // Reported even when no group matched, using whatever value ctx already held.
        UnityCheckManager.Update(ctx, ctx.UnityCheckConcreteEdgefailureRes, UnityCheckType.SetResult);
    }
    #endregion

    #region bearing resistance functions
    /// <summary>
    /// anchor bearing resistance check
    /// </summary>
    public void AnchorBearingResistanceCheck()
    {
        // Keeps the plate with the lowest resistance-to-force ratio. If no plate has bearing data,
        // the decisive plate stays NotDetermined.
        var decisivePlate = DecisivePlate.NotDetermined;
        double minRatio = double.MaxValue;
        for (int i = 0; i < allConnectedPlates.Count; i++)
        {
            // Plates are paired with bearing data by UniqueId; a plate without data is skipped.
            var bearingGeometryDataEN = bearingGeometryDatasEN.FirstOrDefault(b => b.RelatedPlate.UniqueId == allConnectedPlates[i].Plate.UniqueId);

            if (bearingGeometryDataEN != null)
            {
                var plate = allConnectedPlates[i].Plate;
                var plateBasic = DecisivePlate.FromPlate(plate, connector.IsHoleInPlateSlotted(plate));
                double E1 = bearingGeometryDataEN.BoltEdgeDist_e1;
                double P1 = bearingGeometryDataEN.BoltInterDist_p1;
                // αb = min(fu,connector/fu,plate, e1/(3·d0), p1/(3·d0) − 0.25, 1). Example: e1 =
                // 0.04, p1 = 0.07, d0 = 0.022 and a strength ratio of 2.2 give 0.606.
                var alpha_B_EN = new double[] { ctx.ConnectorFu / plateBasic.UltimateStrength, E1 / 3 / ctx.BoreHoleDiameter, P1 / 3 / ctx.BoreHoleDiameter - 0.25, 1.0 }.Min();

                double E2 = bearingGeometryDataEN.BoltEdgeDist_e2;
                double P2 = bearingGeometryDataEN.BoltInterDist_p2;
                // k1 = min(2.8·e2/d0 − 1.7, 1.4·p2/d0 − 1.7, 2.5). Example: e2 = 0.04 and p2 =
                // 0.07 with d0 = 0.022 give 3.39 and 2.75, so k1 = 2.5.
                var K1_EN = new double[] { 2.8 * E2 / ctx.BoreHoleDiameter - 1.7, 1.4 * P2 / ctx.BoreHoleDiameter - 1.7, 2.5 }.Min();
                // The connector diameter, not the bore hole, multiplies the plate strength and
                // thickness.
                var fbRd = K1_EN * alpha_B_EN * plateBasic.UltimateStrength * ctx.ConnectorDiameter * plateBasic.Thickness / ctx.Gamma_M2_EN;

                // A zero bearing force gives an infinite ratio, which is never below minRatio, so
                // such a plate cannot become decisive.
                if (fbRd / ctx.BoltBearForces[i] < minRatio)
                {
                    minRatio = fbRd / ctx.BoltBearForces[i];
                    ctx.BearingResistance = fbRd;
                    ctx.BearingForce = ctx.BoltBearForces[i];
                    ctx.Alpha_b_EN = alpha_B_EN;
                    ctx.K1_EN = K1_EN;
                    decisivePlate = plateBasic;
                    ctx.Distance_e1_EN = E1;
                    ctx.Distance_e2_EN = E2;
                    ctx.Spacing_p1_EN = P1;
                    ctx.Spacing_p2_EN = P2;
                }
            }
        }

        // Written even when no plate was chosen.
        ctx.BearingDecisivePlate = decisivePlate;
    }


    #endregion

    #region shear resistance functions
    /// <summary>
    /// anchor shear resistance check
    /// </summary>
    public void AnchorShearResistanceCheck()
    {
        // Same type order as the tension check; if no type matches, UnityCheckShearRes keeps its
        // previous value.
        if (ctx.AnchorType.IsStraightAnchor())
        {
            ShearResistanceForStraightAnchor();
        }
        else if (ctx.AnchorType.IsGeneralAnchor())
        {
            ShearResistanceForGeneralAnchor();
        }
        else if (ctx.AnchorType.IsWasherPlateOrHookAnchor())
        {
            ShearResistanceForWasherPlateOrHookAnchor();
        }
        else if (ctx.AnchorType.IsHeadedStudAnchor())
        {
            ShearResistanceForHeadedStudAnchor();
        }
        else if (ctx.AnchorType.IsReinforcementAnchor())
        {
            ShearResistanceForReinforcementAnchor();
        }

        UnityCheckManager.Update(ctx, ctx.UnityCheckShearRes, UnityCheckType.Investigation);
    }

    /// <summary>
    /// k6 depends on fu, and k7 on the connector elongation.
    /// </summary>
    private void ShearResistanceForStraightAnchor()
    {
        ctx.CoeffK6 = GenericCalculatorEN.GetAnchorCoefficientK6(ctx.ConnectorFu);

        // Uses the tensile area when the thread lies in the shear plane, and the gross area
        // otherwise.
        ctx.Vrks0 = GenericCalculatorEN.GetStraightAnchorVrks0(ctx.CoeffK6, GetAnchorShearArea(), ctx.ConnectorFu);

        ctx.CoeffK7 = GenericCalculatorEN.GetStraightAnchorCoeffK7(ctx.BoltElongation);

        ctx.Vrks = GenericCalculatorEN.AnchorStraightShearResistanceCharacteristic(ctx.Vrks0, ctx.CoeffK7);

        ctx.BoltShearResistanceAnchor = GenericCalculatorEN.AnchorDesignResistance(ctx.Vrks, ctx.GammaMsShear_EN);

        ctx.UnityCheckShearRes = ctx.BoltShearForce / ctx.BoltShearResistanceAnchor;
    }

    private void ShearResistanceForGeneralAnchor()
    {
        // Custom shear resistance is used only when it passes IsValidShear; otherwise the
        // straight-anchor path runs. On the custom path Vrks is not stored.
        if (ctx.GeneralAnchorCheckResData.AreCustomPropertiesSpecified)
        {
            var generalAnchor = new GeneralAnchor(this.connector.Properties.CustomProperties!);

            if (generalAnchor.IsValidShear())
            {
                ctx.GeneralAnchorCheckResData.IsValidShear = true;

                double vrks = generalAnchor.GetShearResistance();

                ctx.BoltShearResistanceAnchor = GenericCalculatorEN.AnchorDesignResistance(vrks, ctx.GammaMsShear_EN);

                ctx.UnityCheckShearRes = ctx.BoltShearForce / ctx.BoltShearResistanceAnchor;
            }
            else
            {
                this.ShearResistanceForStraightAnchor();
            }
        }
        else
        {
            this.ShearResistanceForStraightAnchor();
        }
    }

    private void ShearResistanceForWasherPlateOrHookAnchor()
    {
        // Both factors are fixed at 1 for the bolt shear formula.
        double basicValueOfCombinationCoefficient_EN = 1;
        double partialFactorGammaMv_EN = 1;
        // αv is chosen from the grade name and from whether the thread lies in the shear plane.
        ctx.Alpha_v_EN = GenericCalculatorEN.GetAlphaV(connector.Properties.GradeName, ctx.ShearPlaneThread);
        ctx.ConnectorShearArea = GenericCalculatorEN.GetShearArea(ctx.ConnectorTensileArea, ctx.ConnectorGrossArea, ctx.ShearPlaneThread);
        ctx.BoltShearResistance_EnF1vbRd = GenericCalculatorEN.BoltShearResistance(
            ctx.ConnectorFu,
            ctx.Gamma_M2_EN,
            basicValueOfCombinationCoefficient_EN,
            ctx.Alpha_v_EN,
            ctx.ConnectorShearArea,
            partialFactorGammaMv_EN);
        ctx.AnchorShearResistance_EnF2vbRd = GenericCalculatorEN.AnchorWasherPlateOrHookShearResistance(
            ctx.Alpha_b_Shear_EN,
            ctx.ConnectorFu,
            GetAnchorShearArea(),
            ctx.Gamma_M2_EN);

        // The lower of the bolt-shear and anchor-specific resistances governs.
        ctx.BoltShearResistanceAnchor = Math.Min(ctx.BoltShearResistance_EnF1vbRd, ctx.AnchorShearResistance_EnF2vbRd);
        ctx.UnityCheckShearRes = ctx.BoltShearForce / ctx.BoltShearResistanceAnchor;
    }

    private void ShearResistanceForHeadedStudAnchor()
    {
        // Heff is copied here as well, so this check does not depend on the cone breakout check
        // having run.
        ctx.Heff = anchorGeom.Heff;
        ctx.CoeffK6 = GenericCalculatorEN.GetAnchorCoefficientK6(ctx.ConnectorFu);
        // Whether the reduction applies is decided from Heff, the diameter and Fc; the reduction
        // factor then follows from that choice.
        var useFormula = GenericCalculatorEN.UseReductionForHeadedStudShearResistance(ctx.Heff, ctx.ConnectorDiameter, ctx.Fc);
        var alpha_n_EN = GenericCalculatorEN.GetReductionFactorForHeadedStudShearResistance(useFormula);
        ctx.Vrks = GenericCalculatorEN.AnchorHeadedStudShearResistanceCharacteristic(ctx.CoeffK6, ctx.ConnectorGrossArea, ctx.ConnectorFu, alpha_n_EN);
        ctx.BoltShearResistanceAnchor = GenericCalculatorEN.AnchorDesignResistance(ctx.Vrks, ctx.GammaMsShear_EN);
        ctx.UnityCheckShearRes = ctx.BoltShearForce / ctx.BoltShearResistanceAnchor;
    }

    private void ShearResistanceForReinforcementAnchor()
    {
        // Characteristic value from fu and gross area, divided by Gamma_M2_EN.
        var nrk = GenericCalculatorEN.AnchorReinforcementShearResistanceCharacteristic(ctx.ConnectorFu, ctx.ConnectorGrossArea);
        ctx.BoltShearResistanceAnchor = GenericCalculatorEN.AnchorDesignResistance(nrk, ctx.Gamma_M2_EN);
        ctx.UnityCheckShearRes = ctx.BoltShearForce / ctx.BoltShearResistanceAnchor;
    }
    #endregion

    /// <summary>
    /// anchor shear resistance in stand-off joint
    /// </summary>
    public void AnchorShearResistanceCheckLeverArm()
    {
        // Only straight and washer/hook anchors are handled; for other types the previous ratio is
        // reported unchanged.
        if (ctx.AnchorType.IsStraightAnchor())
        {
            ShearResistanceForStraightAnchorWithLeverArm();
        }
        else if (ctx.AnchorType.IsWasherPlateOrHookAnchor())
        {
            ShearResistanceForWasherPlateOrHookAnchor();
        }
        
        UnityCheckManager.Update(ctx, ctx.UnityCheckShearRes, UnityCheckType.Investigation);
    }

    private void ShearResistanceForStraightAnchorWithLeverArm()
    {
        ctx.AlphaM = 2;
        // Uses ctx.ds when the thread lies in the shear plane, and the connector diameter
        // otherwise.
        ctx.Wel = ConnectorCalculatorHelper.GetConnectorElasticSectionModulus(ctx.ShearPlaneThread ? ctx.ds : ctx.ConnectorDiameter);
        ctx.Mrks0 = 1.2 * ctx.Wel * ctx.ConnectorFu;

        // Runs the tension check if its resistance is still 0; called with the default argument,
        // it also writes and reports the tension ratio.
        if (ctx.BoltTensionResistance == 0)
        {
            BoltTensionResistanceCheck(); // Tension check reduce Moment
        }

        // The bending capacity is reduced by (1 − N/NRd) and floored at 0. Example: N/NRd = 0.25
        // leaves 0.75·Mrks0; tension above the resistance gives 0, so Vrks becomes 0.
        ctx.Mrks = Math.Max(ctx.Mrks0*(1-ctx.BoltTensionForce/ctx.BoltTensionResistance), 0);
        ctx.LeverArmA3 = 0.5 * ctx.ConnectorDiameter;
        // Overwrites GroutTh from the contact thickness whatever the contact type.
        ctx.GroutTh = fanchorGrid.BasePlateContact.Thickness;
        ctx.LeverArmE1 = ctx.GroutTh + ctx.BasePlateTh / 2;
        // Example: d = 0.02, grout 0.03 and plate 0.02 give 0.01 + 0.03 + 0.01 = 0.05.
        ctx.LeverArmShear = ctx.LeverArmA3 + ctx.LeverArmE1;
        ctx.Vrks = ctx.AlphaM * ctx.Mrks / ctx.LeverArmShear;
        // Stored in its own property, separate from BoltShearResistanceAnchor; the ratio uses this
        // value.
        ctx.BoltShearResistanceAnchorLeverArm = ctx.Vrks / ctx.GammaMsShear_EN;
        ctx.UnityCheckShearRes = ctx.BoltShearForce / ctx.BoltShearResistanceAnchorLeverArm;
    }

    /// <summary>
    /// concrete shear breakout resistance check
    /// </summary>
    public void ConcreteShearBreakOutResistanceCheck()
    {
        // concrete edge failure in shear - shear breakout
        ctx.CoeffK9 = isCrackedConcrete ? 1.7 : 2.4;
        // The block depth is used in the member-thickness factor ψh,V.
        ctx.Hc = concreteBlock.Depth;
        // Example: Hemb = 0.3 and d = 0.02 give 12·d = 0.24 in the small-diameter case; the other
        // case gives min(0.3, max(0.16, 0.3)) = 0.3.
        ctx.Lf = GenericCalculatorEN.UseLengthParameterForSmallDiameters(ctx.ConnectorDiameter) ? Math.Min(ctx.Hemb, 12 * ctx.ConnectorDiameter) : Math.Min(ctx.Hemb, Math.Max(8 * ctx.ConnectorDiameter, 0.3));

        // The loop below iterates this dictionary directly, so the segment forces must contain
        // ctx.LoadCaseId.
        this.anchorGeom.CriticalSegmentsLoadCaseIntegralForces.TryGetValue(ctx.LoadCaseId, out var currentAnchorCriticalSegmentsIntegralForces);
        // May be null; the null check in the loop handles that.
        this.anchorGeom.IsLoadCaseGridTooDistantFromSegment.TryGetValue(ctx.LoadCaseId, out var gridTooDistantFromSegment);
        this.anchorGeom.AvcAreas.TryGetValue(ctx.LoadCaseId, out var avcAreasPerAnchors);
        Vector3D normVec = ConcreteBlockCalculatorHelper.GetCrtBlockNormVec(concreteBlock);

        // Evaluates each critical segment; the segment with the highest ratio, with its inputs, is
        // kept in ctx.
        foreach (var segmentIntegralForce in currentAnchorCriticalSegmentsIntegralForces)
        {
            if (segmentIntegralForce.Value == 0)
            {
                continue;
            }

            if (gridTooDistantFromSegment != null && gridTooDistantFromSegment.Contains(segmentIntegralForce.Key))
            {
                continue;
            }

            // A null result means no anchor acts on this segment, so the segment is skipped.
            IList<int> anchActors = CalculatorUtil.GetSegmentDictionaryValue(anchorGeom.ListOfAvcAnchorIDs, segmentIntegralForce.Key, ctx.Id);

            if (anchActors == null)
            {
                continue; // there is no anchor in a load case, zero capacity
            }

            var segmentAreaAndAnchorGroups = CalculatorUtil.GetSegmentDictionaryValue(avcAreasPerAnchors, segmentIntegralForce.Key, ctx.Id);
            double avcArea = segmentAreaAndAnchorGroups.AvcArea;
            double normalDistanceToSegment = CalculatorUtil.GetSegmentDictionaryValue(anchorGeom.CaNorm, segmentIntegralForce.Key);
            double capacityReductions = CalculatorUtil.GetSegmentDictionaryValue(anchorGeom.CaReductionsPerLoadCase,
                segmentIntegralForce.Key, ctx.LoadCaseId);
            // The edge distance is reduced by the load-case capacity reductions before any check.
            normalDistanceToSegment = normalDistanceToSegment - capacityReductions;

            // A negative distance marks the check as failed, sets the resistance to NaN and
            // returns at once, so later segments are not evaluated and no ratio is reported.
            if (normalDistanceToSegment < 0)
            {
                ctx.ConcreteConeCheckInShearFailed = true;
                ctx.ConcreteShearBreakOutResistance = Double.NaN;
                return; // base plate is not in safe capacity distance to block edge, anchor is in dashed area, can not be checked
            }

            double perpDistToFormEdge =
                CalculatorUtil.GetSegmentDictionaryValue(anchorGeom.CaPerp, segmentIntegralForce.Key);

            double perpDistToFormEdgeMax =
                CalculatorUtil.GetSegmentDictionaryValue(anchorGeom.CaPerpMax, segmentIntegralForce.Key);

            double eccentricity = CalculatorUtil.GetSegmentDictionaryValue(
                anchorGeom.GridLoadCaseIntegralForceEccentricities, segmentIntegralForce.Key,
                ctx.LoadCaseId);

            // The breakout force is taken from the anchor groups of the segment; its magnitude is
            // the acting force.
            Vector3D shearForceVector = CalculatorUtil.ExtractShearBreakOutForce(segmentAreaAndAnchorGroups,
                segmentIntegralForce.Key,
                ctx.LoadCaseId, anchActors);

            double shearBreakOutForce = shearForceVector.Magnitude;
            // The load angle αV is computed from the force vector, the segment and the block
            // normal.
            double alphaVShearBreakOut = ConcreteBlockCalculatorHelper.CalculateShearBreakoutAlphaV(shearForceVector,
                segmentIntegralForce.Key,
                normVec);

            double shearBreakOutSpacing =
                CalculatorUtil.GetSegmentDictionaryValue(anchorGeom.Spacings, segmentIntegralForce.Key);

            // The segment's position in the dictionary key order, stored to identify the critical
            // segment.
            int segmentIndex = currentAnchorCriticalSegmentsIntegralForces.Keys.ToList()
                .IndexOf(segmentIntegralForce.Key);

            // Example: c2 = 0.1 and c1 = 0.2 give 0.7 + 0.3·0.1/0.3 = 0.8.
            double psiSv = Math.Min(0.7 + (0.3 * perpDistToFormEdge / 1.5 / normalDistanceToSegment), 1);
            // At least 1. Example: c1 = 0.2 and Hc = 0.2 give √1.5 ≈ 1.225.
            double psiHv = Math.Max(1, Math.Sqrt((1.5 * normalDistanceToSegment) / ctx.Hc));
            double psiEcv = Math.Min(1 / (1 + (2 * eccentricity / 3 / normalDistanceToSegment)), 1);
            // αV = 0 gives 1, and αV = π/2 gives √(1/0.25) = 2.
            double psiAlphaV = Math.Max(
                Math.Sqrt(1 / (Math.Pow(Math.Cos(alphaVShearBreakOut), 2) +
                               Math.Pow(0.5 * Math.Sin(alphaVShearBreakOut), 2))),
                1);

            // No cracks at service load levels in the concrete block for anchor channels according to EN 1992-4:2018 8.1
            ctx.PsiRev = 1;

            // Example: c1 = 0.2 gives 0.18.
            double acv0 = 4.5 * Math.Pow(normalDistanceToSegment, 2);

            // Example: lf = 0.24, d = 0.02 and c1 = 0.2 give α ≈ 0.1095 and β = 0.1·0.1^0.2 ≈
            // 0.0631.
            double coeffAlpha_EN = 0.1 * Math.Pow(ctx.Lf / normalDistanceToSegment, 0.5);
            double coeffBeta_EN = 0.1 * Math.Pow(ctx.ConnectorDiameter / normalDistanceToSegment, 0.2);

            // Diameter, lf and c1 are scaled to mm and Fc to MPa, as in the tension formulas.
            double vrkc0 = ctx.CoeffK9 * Math.Pow(ctx.ConnectorDiameter * 1000, coeffAlpha_EN) * Math.Pow(ctx.Lf * 1000, coeffBeta_EN) * Math.Sqrt(ctx.Fc / 1e6) * Math.Pow(normalDistanceToSegment * 1000, 1.5);
            var vrkc = vrkc0 * (avcArea / acv0) * psiSv * psiHv * psiEcv * psiAlphaV * ctx.PsiRev;
            
            // Divided by GammaC_EN, not by the GammaMc_EN product used in the tension cone and
            // pull-out checks.
            double resistance = vrkc / ctx.GammaC_EN;
            double unityCheck = shearBreakOutForce / resistance;

            // A strict comparison, so with equal ratios the segment met first stays critical.
            if (unityCheck > ctx.UnityCheckConcreteShearBreakOutRes)
            {
                ctx.Acv = avcArea;
                ctx.Acv0 = acv0;
                ctx.EccV = eccentricity;
                ctx.SshearBreakout = shearBreakOutSpacing;
                ctx.C1 = normalDistanceToSegment;
                ctx.C2 = perpDistToFormEdge;
                ctx.CaPerpMax = perpDistToFormEdgeMax;
                ctx.CaReduction = capacityReductions;
                ctx.PsiSv = psiSv;
                ctx.PsiHv = psiHv;
                ctx.PsiEcv = psiEcv;
                ctx.AlphaV = alphaVShearBreakOut;
                ctx.PsiAlphaV = psiAlphaV;
                ctx.Vrkc0 = vrkc0;
                ctx.Vrkc = vrkc;
                ctx.CoeffAlpha = coeffAlpha_EN;
                ctx.CoeffBeta = coeffBeta_EN;
                ctx.ConcreteShearBreakOutResistance = resistance;
                ctx.UnityCheckConcreteShearBreakOutRes = unityCheck;
                ctx.CriticalAvcSegmentIndex = segmentIndex;
                ctx.ListOfAvcAnchorIDs = anchActors;
                ctx.CriticalSegmentShearConeBreakoutForce = shearBreakOutForce;

                // Set only when a flag exists for the segment; otherwise the earlier value stays.
                if (anchorGeom.IsCa1Reduced.TryGetValue(segmentIntegralForce.Key, out bool isCa1Reduced))
                {
                    ctx.IsCa1ReducedInAvcCalculation = isCa1Reduced;
                }
            }
        }

        UnityCheckManager.Update(ctx, ctx.UnityCheckConcreteShearBreakOutRes, UnityCheckType.Investigation);
    }

    /// <summary>
    /// concrete shear pry-out resistance check
    /// </summary>
    public void ConcreteShearPryOutResistanceCheck()
    {
        // concrete edge failure in shear - concrete pry-out
        double psiSnb_EN = Math.Min(0.7 + (0.3 * anchorGeom.DefaultCaMin / 1.5 / anchorGeom.DefaultHeff), 1.0);
        // Uses the Default geometry values, which do not depend on the load case, instead of the
        // values used by the tension cone check.
        double psiRen_EN = Math.Min(0.5 + (anchorGeom.DefaultHeff / 200 * 1000), 1.0);
        double psiEcn_EN = 1.0; // no eccentrically loaded shear-anchors
        // Reference area 9·Heff², as in the tension cone check.
        double acnb0_EN = 9 * Math.Pow(anchorGeom.DefaultHeff, 2);
        double nrkcb0_EN = ctx.CoeffK1ConeBreakOut * Math.Sqrt(ctx.Fc / 1e6) * Math.Pow(anchorGeom.DefaultHeff * 1000, 1.5);
        ctx.NrkcDefault = nrkcb0_EN * (anchorGeom.DefaultAnc / acnb0_EN) * psiSnb_EN * psiRen_EN * psiEcn_EN;
        // k8 is 1 when Heff is below 0.06, and 2 otherwise.
        ctx.CoeffK8 = anchorGeom.DefaultHeff < 60.0 / 1000 ? 1 : 2;
        ctx.Vrkcp = ctx.CoeffK8 * ctx.NrkcDefault;
        ctx.ConcretePryOutfailureResistance = ctx.Vrkcp / ctx.GammaC_EN;
        this.anchorGeom.CriticalSegmentsLoadCaseIntegralForces.TryGetValue(ctx.LoadCaseId, out var currentAnchorCriticalSegmentsIntegralForces);

        // Sums the critical-segment forces of the whole grid for this load case, not this anchor's
        // own shear force.
        ctx.ShearBreakOutForce = ConcreteBlockCalculatorHelper.CalculateGridIntegralShearForce(currentAnchorCriticalSegmentsIntegralForces);
        ctx.UnityCheckPryOutfailureResistanceRes = ctx.ShearBreakOutForce / ctx.ConcretePryOutfailureResistance;
        UnityCheckManager.Update(ctx, ctx.UnityCheckPryOutfailureResistanceRes, UnityCheckType.Investigation);
    }

    /// <summary>
    /// neographic section check - bending capacity test 2.7.1 page 34
    /// </summary>
    public void StandOffBendingCapacityCheck()
    {
        // Uses ctx.ds when the thread lies in the shear plane.
        double diameterOfBolt = ctx.ShearPlaneThread ? ctx.ds : ctx.ConnectorDiameter;
        ctx.Wpl = ConnectorCalculatorHelper.GetConnectorPlasticSectionModulus(diameterOfBolt); // Section modulus
        // Plastic moment resistance Wpl·fy/γM2.
        ctx.MomentResistance = ctx.Wpl * ctx.ConnectorFy / ctx.Gamma_M2_EN;
        // BoltMomentForce is set only by SetStandOffProperties for a Standoff contact; for other
        // contacts it keeps its earlier value.
        ctx.UnityCheckBending = ctx.BoltMomentForce / ctx.MomentResistance;
        UnityCheckManager.Update(ctx, ctx.UnityCheckBending, UnityCheckType.Design);
    }

    /// <summary>
    /// neographic section check - compression capacity test 2.7.2 page 35
    /// </summary>
    public void StandOffCompressionCapacity(bool defaultCalculation = false)
    {
        // Fixed imperfection factor passed into the buckling φ calculation.
        const double AlphaSo = 0.49;
        ctx.Is = ConnectorCalculatorHelper.GetConnectorMomentOfInertia(ctx.ds); //  Moment of inertia
        // ctx.le is twice the stand-off gap set in SetStandOffProperties.
        ctx.le = 2 * ctx.StandOffGap;
        // Each step feeds the next: Ncr gives λ, λ with α gives φ, and φ with λ gives χ, which
        // reduces the compression resistance.
        ctx.StandOffNcr = GenericCalculatorEN.EulerCriticalForce(ctx.E, ctx.Is, ctx.le);
        ctx.StandOffLambda = GenericCalculatorEN.RelativeSlenderness(ctx.ConnectorTensileArea, ctx.ConnectorFy, ctx.StandOffNcr);
        ctx.StandOffAlpha = AlphaSo;
        ctx.StandOffPhi = GenericCalculatorEN.BucklingPhi(ctx.StandOffLambda, ctx.StandOffAlpha);
        ctx.StandOffChi = GenericCalculatorEN.BucklingChi(ctx.StandOffPhi, ctx.StandOffLambda);
        ctx.CompressionResistance = GenericCalculatorEN.AnchorStandOffCompressionResistance(ctx.ConnectorFy, ctx.ConnectorTensileArea, ctx.StandOffChi, ctx.Gamma_M2_EN);
        if (!defaultCalculation)
        {
            // The absolute value lets a negative (compressive) force give a positive ratio.
            ctx.UnityCheckCompression = Math.Abs(ctx.BoltTensionForce) / ctx.CompressionResistance;
            UnityCheckManager.Update(ctx, ctx.UnityCheckCompression, UnityCheckType.Design);
        }
    }

    /// <summary>
    /// neographic section check - shear in case of stand-off test 2.7.3 page 35
    /// </summary>
    public void StandOffShearCapacityCheck()
    {
        // Shear area is 0.844 times the tensile area.
        const double AreaFactor = 0.844;

        ctx.Av = AreaFactor * ctx.ConnectorTensileArea;
        // Example: As = 245e-6, fy = 640e6 and γM2 = 1.25 give 206.8e-6·640e6/1.732/1.25 ≈ 61,130.
        ctx.BoltShearResistanceAnchor = ctx.Av * ctx.ConnectorFy / Math.Sqrt(3) / ctx.Gamma_M2_EN;
        ctx.UnityCheckShearRes = ctx.BoltShearForce / ctx.BoltShearResistanceAnchor;
        UnityCheckManager.Update(ctx, ctx.UnityCheckShearRes, UnityCheckType.Investigation);
    }

    /// <summary>
    /// neographic section check - tensile capacity test 2.7.4 page 36
    /// </summary>
    public void StandOffTensileCapacityCheck(bool defaultCalculation = false)
    {
        // k2 comes from GenericCalculatorEN and is stored for reporting.
        ctx.CoeffK2StandOff_EN = GenericCalculatorEN.GetFactorK2();
        ctx.BoltTensionResistance = GenericCalculatorEN.AnchorStandOffTensionResistance(ctx.ThreadReductionFactor, ctx.CoeffK2StandOff_EN, ctx.ConnectorFu, ctx.ConnectorTensileArea, ctx.Gamma_M2_EN);
        if (!defaultCalculation)
        {
            // Uses the absolute force, unlike BoltTensionResistanceCheck.
            ctx.UnityCheckTension = Math.Abs(ctx.BoltTensionForce) / ctx.BoltTensionResistance;
            UnityCheckManager.Update(ctx, ctx.UnityCheckTension, UnityCheckType.SetResult);
        }
    }


    /// <summary>
    /// interaction check - combination tension and shear stand-off alone or anchor in combination with concrete
    /// </summary>
    private void InteractionTensionShearSteelBasicCheck()
    {
        // For straight and general anchors the steel interaction is set to 0 for a mortar contact
        // with non-zero grout; otherwise it is quadratic. Example: 0.6² + 0.5² = 0.61.
        if (ctx.AnchorType.IsStraightAnchor() || ctx.AnchorType.IsGeneralAnchor())
        {
            if (ctx.BasePlateContactType.IsMortarContactTypeWithNonZeroGrout(ctx.GroutTh))
            {
                ctx.InteractionTensionShearSteelBasic = 0;
            }
            else
            {
                ctx.InteractionTensionShearSteelBasic = Math.Pow(ctx.UnityCheckTension, 2) + Math.Pow(ctx.UnityCheckShearRes, 2);
            }
        }
        else if (ctx.AnchorType.IsWasherPlateOrHookAnchor())
        {
            // Linear form. Example: 0.5 + 0.6/1.4 ≈ 0.929.
            ctx.InteractionTensionShearSteelBasic = ctx.UnityCheckShearRes + ctx.UnityCheckTension / 1.4; // 2.15 in page 15
        }
        else if (ctx.AnchorType.IsHeadedStudAnchor())
        {
            ctx.InteractionTensionShearSteelBasic = Math.Pow(ctx.UnityCheckTension, 2) + Math.Pow(ctx.UnityCheckShearRes, 2);
        }
        else if (ctx.AnchorType.IsReinforcementAnchor())
        {
            ctx.InteractionTensionShearSteelBasic = Math.Pow(ctx.UnityCheckTension, 2) + Math.Pow(ctx.UnityCheckShearRes, 2);
        }

        // If no type branch matched, the previous interaction value is reported.
        UnityCheckManager.Update(ctx, ctx.InteractionTensionShearSteelBasic, UnityCheckType.Design);
    }

    /// <summary>
    /// interaction check - combination tension and shear stand-off alone or anchor in combination with concrete
    /// </summary>
    public void InteractionTensionShearCheck()
    {
        // Steel runs before concrete, and the larger of the two interactions is kept.
        InteractionTensionShearSteelBasicCheck();
        InteractionTensionShearConcreteCheck();
        ctx.InteractionTensionShear = Math.Max(ctx.InteractionTensionShearSteelBasic, ctx.InteractionTensionShearConcrete);
    }

    /// <summary>
    /// interaction check - combination tension and shear stand-off section
    /// </summary>
    public void InteractionTensionShearSteelCheck()
    {
        // Tension uses the tension resistance and anything else uses the compression resistance,
        // both plus the bending ratio; a force of exactly 0 takes the compression branch.
        ctx.InteractionTensionShearSteel = ctx.BoltTensionForce > 0
            ? (ctx.BoltTensionForce / ctx.BoltTensionResistance) + (ctx.BoltMomentForce / ctx.MomentResistance)
            : (Math.Abs(ctx.BoltTensionForce) / ctx.CompressionResistance) + (ctx.BoltMomentForce / ctx.MomentResistance);
        UnityCheckManager.Update(ctx, ctx.InteractionTensionShearSteel, UnityCheckType.Design);
    }

    /// <summary>
    /// interaction check - combination tension and shear anchor in combination with concrete
    /// </summary>
    public void InteractionTensionShearConcreteCheck()
    {
        // Each group is reduced to its maximum after UnityCheckManager removes invalid values, so
        // a NaN from a failed shear breakout check is handled there.
        double tensionUnityCheck = UnityCheckManager.RemoveInvalidValuesAndGetMaxUnityCheck([
            ctx.UnityCheckConeTensionRes,
            ctx.UnityCheckConcretePullOutRes,
            ctx.UnityCheckConcreteEdgefailureRes
        ]);
        double shearUnityCheck = UnityCheckManager.RemoveInvalidValuesAndGetMaxUnityCheck([
            ctx.UnityCheckConcreteShearBreakOutRes,
            ctx.UnityCheckPryOutfailureResistanceRes
        ]);
        // Example: 0.6^1.5 + 0.5^1.5 ≈ 0.465 + 0.354 = 0.818.
        ctx.InteractionTensionShearConcrete = Math.Pow(tensionUnityCheck, 1.5) + Math.Pow(shearUnityCheck, 1.5);
        UnityCheckManager.Update(ctx, ctx.InteractionTensionShearConcrete, UnityCheckType.Design);
    }

    #region help/equalization functions

    /// <summary>
    /// get factors
    /// </summary>
    private void GetFactors()
    {
        ctx.GammaC_EN = steelSettings.Calculation.Analysis.CodeFactors.GammaC;
        double gammaInst = steelSettings.Calculation.Analysis.CodeFactors.GammaInst;
        // Example: GammaC = 1.5 and GammaInst = 1.2 give GammaMc = 1.8.
        ctx.GammaMc_EN = ctx.GammaC_EN * gammaInst;
        ctx.GammaMsTension_EN = GenericCalculatorEN.PartialSafetyFactorForAnchorTensionResistance(ctx.ConnectorFy, ctx.ConnectorFu);
        ctx.GammaMsShear_EN = GenericCalculatorEN.PartialSafetyFactorForAnchorShearResistance(ctx.ConnectorFy, ctx.ConnectorFu);
        ctx.Gamma_M2_EN = steelSettings.Calculation.Analysis.CodeFactors.GammaM2;
        // Depends on AnchorType and isCrackedConcrete, so both must be set before GetFactors runs.
        ctx.CoeffK1ConeBreakOut = ctx.AnchorType.IsStraightAnchor() || ctx.AnchorType.IsGeneralAnchor()
            ? (isCrackedConcrete ? 7.7 : 11)
            : (isCrackedConcrete ? 8.9 : 12.7);
        ctx.ThreadReductionFactor = steelSettings.Calculation.Checks.DecreasingNRdsOfAnchorsCutThread;
        ctx.CoeffK2CountersunkAnchors = GenericCalculatorEN.CoefficientK2ForCountersunkAnchors();
        ctx.Alpha_b_Shear_EN = GenericCalculatorEN.GetAnchorWasherPlateOrHookReductionFactorAlphaB(ctx.ConnectorFy);
    }

    /// <summary>
    /// extract forces that affect anchor
    /// </summary>
    private void ExtractTensionShearForces(BoltInternalForcesShearPlanes anchorBoltInternalForcesShearPlanes)
    {
        // Tension comes from the helper; the largest shear over all planes governs.
        ctx.BoltTensionForce = ConnectorCalculatorHelper.GetTensionForce(anchorBoltInternalForcesShearPlanes);
        ctx.BoltShearForces = ConnectorCalculatorHelper.CalculateShearForces(anchorBoltInternalForcesShearPlanes);
        // Max on an empty sequence throws, so at least one shear plane has to be present.
        ctx.BoltShearForce = ctx.BoltShearForces.Max();
        // One bearing force per entry, read by position in the bearing check.
        ctx.BoltBearForces = ConnectorCalculatorHelper.CalculateBearForces(anchorBoltInternalForcesShearPlanes);
        ctx.BoltMomentForces = ConnectorCalculatorHelper.CalculateMomentForces(anchorBoltInternalForcesShearPlanes);
    }

    private void SetWasherPlatesProperties()
    {
        if (ctx.AnchorType.IsCircularWasherPlateOrHeadedStudAnchor())
        {
            // Only circular washer plates and headed studs get a thickness, (size − d)/6.
            ctx.WasherThickness = (ctx.AnchorWasherPlateSize - ctx.ConnectorDiameter)/6;
            // Annular area. Example: size 0.06 and d 0.02 give π/4·(0.0036 − 0.0004) ≈ 0.002513.
            ctx.Ah = Math.PI / 4.0d * (Math.Pow(ctx.AnchorWasherPlateSize, 2) - Math.Pow(ctx.ConnectorDiameter, 2));
        }
        else
        {
            if (ctx.AnchorType.IsRectangularWasherPlateAnchor())
            {
                // Square minus the shank circle. Example: 0.0036 − 0.000314 ≈ 0.003286; for other
                // types Ah is left unchanged.
                ctx.Ah = Math.Pow(ctx.AnchorWasherPlateSize, 2) - Math.PI / 4.0d * Math.Pow(ctx.ConnectorDiameter, 2);
            }
        }
    }

    /// <summary>
    /// set stand-off properties
    /// </summary>
    private void SetStandOffProperties()
    {
        // diameter of bolt reduced by thread depth (used in all EN checks with stand-off configuration)
        ctx.ds = ConnectorCalculatorHelper.GetConnectorDiameterReducedByThread(this.connector.Properties.ConnectorTensileArea);

        ctx.BasePlateTh = fanchorGrid.BasePlate.Thickness; // thickness of base plate not always connected on concrete directly

        // For any other contact type, GroutTh, StandOffGap, LeverArmShear and BoltMomentForce keep
        // their previous values.
        if (fanchorGrid?.BasePlateContact?.Type == BasePlateContactType.Standoff)
        {
            ctx.GroutTh = fanchorGrid.BasePlateContact.Thickness; // grout could be used as 'cutout' in base plate in which a part of anchor is placed, 0 by default
            // Both fields get grout + d/2 + plate/2. Example: 0.03 + 0.01 + 0.01 = 0.05.
            ctx.StandOffGap = ctx.LeverArmShear = fanchorGrid.BasePlateContact.Thickness + ctx.ConnectorDiameter / 2 + fanchorGrid.BasePlate.Thickness / 2;
            // Needs BoltMomentForces, which ExtractTensionShearForces fills earlier in Initialize.
            ctx.BoltMomentForce = ctx.BoltMomentForces.Max();
        }
    }

    /// <summary>
    /// Executes all resistance checks.
    /// </summary>
    public void ExecuteChecks()
    {
        // The factory picks a calculation from ctx, and that calculation calls this calculator's
        // check methods.
        this.anchorageTypeFactory.
            GetAnchorageCalculation(this.ctx).
            ExecuteResistanceChecks(this);

        // SetCheckStatus must be called after all Resistance functions
        UnityCheckManager.SetCheckStatus(this.ctx);

        // Runs after SetCheckStatus, so a short anchorage length can turn an otherwise passing
        // hook or reinforcement anchor into a failure.
        this.UpdateCheckStatusForHookedOrReinforcementAnchor();
    }

    private void UpdateCheckStatusForHookedOrReinforcementAnchor()
    {
        if (!ctx.AnchorType.IsHookAnchor() && !ctx.AnchorType.IsReinforcementAnchor())
        {
            return;
        }

        // Only hook and reinforcement anchors reach this line; any other type returns unchanged.
        ctx.CheckStatus = ctx.CheckStatus && ctx.IsAnchorageLengthSufficient;
    }

    private double GetAnchorShearArea()
    {
        // Tensile area when the thread lies in the shear plane, gross area otherwise.
        return ctx.ShearPlaneThread ? ctx.ConnectorTensileArea : ctx.ConnectorGrossArea;
    }

    private void SetReinforcementProperties(IConnector connector)
    {
        // ReinforcementK is written only for reinforcement anchors whose material is
        // IMatReinforcementECEN; otherwise it keeps its previous value.
        if (fanchorGrid.AnchorTypeData.IsReinforcementAnchor())
        {
            if (connector.Properties.Material is IMatReinforcementECEN matReinforcementECEN)
            {
                // Uses CoeffFtkByFyk when IsBilinerWithAnInclinedTopBranchAndValidDuctilityFactor
                // holds for the material, and 1 otherwise.
                ctx.ReinforcementK = ReinforcementConnectorProp.IsBilinerWithAnInclinedTopBranchAndValidDuctilityFactor(matReinforcementECEN) ?
                    matReinforcementECEN.CoeffFtkByFyk :
                    1;
            }
        }
    }

    private void InitializeGeneralAnchorCheckResData(IConnector connector, IOpenAnchorGrid fanchorGrid)
    {
        // Created only for general anchors; the tension and shear methods read it only in their
        // general-anchor branches.
        if (fanchorGrid.AnchorTypeData.IsGeneralAnchor())
        {
            ctx.GeneralAnchorCheckResData = new GeneralAnchorCheckResData();
            if (GeneralAnchor.AreCustomPropertiesSpecified(connector.Properties.CustomProperties!))
            {
                ctx.GeneralAnchorCheckResData.AreCustomPropertiesSpecified = true;
            }
        }
    }

    #endregion help/equalization functions

    public AnchorCalculatorEN(
        AnchorCheckResDataExt ctx,
        SteelEN steelSettings,
        IAnchorageTypeFactory anchorageTypeFactory)
    {
        // Only these three are required at construction; everything else arrives through
        // Initialize.
        ArgumentNullException.ThrowIfNull(ctx, nameof(ctx));
        ArgumentNullException.ThrowIfNull(steelSettings, nameof(steelSettings));
        ArgumentNullException.ThrowIfNull(anchorageTypeFactory, nameof(anchorageTypeFactory));

        this.ctx = ctx;
        this.steelSettings = steelSettings;
        this.anchorageTypeFactory = anchorageTypeFactory;
    }

    public void Initialize(
        IConnector connector,
        IOpenAnchorGrid fanchorGrid,
        IList<IOpenConnectorGridPart> allConnectedPlates,
        IList<BearingGeometryDataEN> bearingGeometryDatasEN,
        KeyValuePair<int, string> loadCase,
        BoltInternalForcesShearPlanes anchorBoltInternalForcesShearPlanes,
        IInternalForce integralForce,
        AnchorGeometryData anchorGeometryData,
        bool areBasePlatesAnchorsOfSameType,
        ConcreteBlockStressData crtBlockStressData,
        IConcreteBlockAnchorsGeometryCalculator concreteBlockAnchorsGeometryCalculator,
        IAnchorsInteractionBetweenBasePlates anchorsInteractionBetweenBasePlates)
    {
        this.connector = connector;
        this.fanchorGrid = fanchorGrid;
        this.allConnectedPlates = allConnectedPlates;
        this.bearingGeometryDatasEN = bearingGeometryDatasEN;
        this.crtBlockStressData = crtBlockStressData;
        this.concreteBlockAnchorsGeometryCalculator = concreteBlockAnchorsGeometryCalculator;
        concreteBlock = fanchorGrid.ConcreteBlock;
        anchorGeom = anchorGeometryData;
        // Read before GetFactors and before the checks that pick k coefficients.
        isCrackedConcrete = steelSettings.Calculation.Analysis.ConcreteBlock.CrackedConcrete;

        ctx.Anchor = true;
        ctx.Id = connector.UniqueId;
        ctx.Name = ConnectionBasicConstants.AnchorLabel + connector.UniqueId;
        ctx.BoltAssemblyName = connector.Properties.BoltAssemblyName;
        ctx.LoadCaseId = loadCase.Key;
        ctx.LoadCase = loadCase.Value;
        // The contact type is later used by cone breakout, the steel interaction check and the
        // stand-off setup.
        ctx.BasePlateContactType = AnchorCalculatorHelper.GetBasePlateContactType(fanchorGrid);
        ctx.Hemb = connector.Length;
        ctx.AnchorType = fanchorGrid.AnchorTypeData;
        ctx.AnchorWasherPlateSize = AnchorCalculatorHelper.GetAnchorWasherPlateSize(fanchorGrid);
        ctx.AnchorForces = anchorBoltInternalForcesShearPlanes;
        ctx.NumberOfShearPlanes = anchorBoltInternalForcesShearPlanes.Count;
        ctx.ConnectorFu = connector.Properties.fu;
        // The yield strength comes from a helper that takes the grid as well as the connector, not
        // directly from the connector properties.
        ctx.ConnectorFy = CalculatorUtil.GetAnchorYieldStrength(fanchorGrid, connector);
        ctx.Fc = fanchorGrid.ConcreteBlock.Material.Fc;
        ctx.E = connector.Properties.E;
        ctx.ConnectorTensileArea = connector.Properties.ConnectorTensileArea;
        ctx.ConnectorGrossArea = connector.Properties.ConnectorGrossArea;
        ctx.ConnectorDiameter = connector.Properties.Diameter;
        ctx.BoreHoleDiameter = connector.Properties.BoreHole;
        ctx.BoltElongation = connector.Properties.Elongation;
        ctx.ConeBreakoutCheckType = this.steelSettings.Calculation.Analysis.AnalysisGeneral.ConcreteBreakoutResistance;
        ctx.AreBasePlatesAnchorsOfSameType = areBasePlatesAnchorsOfSameType;
        // The interaction flags are evaluated once per Initialize from the shared
        // anchorsInteractionBetweenBasePlates instance.
        ctx.IsAnchorInteractingInTensionWithAnchorsOfAnotherBasePlate =
            anchorsInteractionBetweenBasePlates.IsAnchorInteractingInTension(connector);
        ctx.IsAnchorInteractingInShearWithAnchorsOfAnotherBasePlate =
            anchorsInteractionBetweenBasePlates.IsAnchorInteractingInShear(connector);
        ctx.AreMoreWinklersOnOneConcreteBlockAndMoreSurfaces =
            anchorsInteractionBetweenBasePlates.AreMoreWinklersOnOneConcreteBlockAndMoreSurfaces();
        ctx.ShearPlaneThread = fanchorGrid.ShearPlaneThread;
        SetWasherPlatesProperties(); // Must be before force extraction due to plate width used in calculation
        // Must come before SetStandOffProperties, which reads BoltMomentForces.
        ExtractTensionShearForces(anchorBoltInternalForcesShearPlanes);
        SetStandOffProperties();
        // Needs ConnectorFy, ConnectorFu and AnchorType, all set above.
        GetFactors();
        SetReinforcementProperties(connector);
        InitializeGeneralAnchorCheckResData(connector, fanchorGrid);
        BaseShearCalculatorHelper.SetShearForceTransferMethod(fanchorGrid, ctx);
        // Runs last, after the contact type, anchor type and forces are already in ctx.
        AnchorCalculatorHelper.CalculateIntegralForces(integralForce, ctx);
    }
}
