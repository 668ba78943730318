/*
 * Supplies EN design values for connection analysis through the ICodeBridge contract: bolt, anchor
 * and weld resistances, preload and friction factors, material reduction factors and a few fixed
 * code coefficients. The constructor reads the partial factors from the steel settings once and
 * keeps them in readonly fields, so every later call uses the same values. With horizontal tying,
 * the stored gammaM2 is replaced by gammaMu, which changes every result that divides by gammaM2.
 * Most resistance methods gather coefficients from GenericCalculatorEN and pass them into one
 * GenericCalculatorEN formula, and the anchor methods first branch on the anchor type.
 */
using System;
using AnalysisModel;
using CI.Connections.Data;
using CI.StructModel.CodeEditions;
using CI.StructModel.Libraries.Material;
using CI.StructModel.Libraries.Material.ECEN;
using SyneLin.ConnectionCalculator;
using SyneLin.ConnectionCalculator.Helpers;
using SyneLin.ConnectionCalculator.Rules;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes.Check;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;

namespace AnalysisModelCreatorConnection;

/// <summary>
/// Eurocode-specific implementation of the code bridge.
/// </summary>
public class CodeBridgeEN : ICodeBridge
{
    /// <summary>
    /// Kept for settings read at call time: the betaP switch, the cut-thread anchor value, the weld
    /// resistance method, GammaM0 and the material model.
    /// </summary>
    private readonly SteelEN steelSettings;
    private readonly ICodeEditionData codeEditionData;
    /// <summary>
    /// Divisor for bolt shear and tension, washer/hook and reinforcement anchors, weld limits and
    /// MrdAnchor; it equals gammaMu when the bridge is built for horizontal tying.
    /// </summary>
    private readonly double gammaM2;
    /// <summary>
    /// Used for the preload force and as the gamma returned by GetFrictionFactors; horizontal tying
    /// does not change it.
    /// </summary>
    private readonly double gammaM3;
    private readonly double gammaMu;


    public CodeBridgeEN(SteelEN steelSettings, ICodeEditionData codeEditionData, bool isHorizontalTying)
    {
        // Both arguments are checked before any factor is read, so a null fails here with
        // ArgumentNullException rather than later inside a resistance call.
        ArgumentNullException.ThrowIfNull(steelSettings);
        ArgumentNullException.ThrowIfNull(codeEditionData);
        this.steelSettings = steelSettings;
        this.codeEditionData = codeEditionData;
        this.gammaM2 = steelSettings.Calculation.Analysis.CodeFactors.GammaM2;
        this.gammaM3 = steelSettings.Calculation.Analysis.CodeFactors.GammaM3;
        this.gammaMu = steelSettings.Calculation.Analysis.CodeFactors.GammaMu;

        // The override runs after all three reads, so gammaM2 and gammaMu hold the same value
        // afterwards; for example GammaM2 1.25 and GammaMu 1.1 leave 1.1 in both fields.
        if (isHorizontalTying)
        {
            this.gammaM2 = this.gammaMu;
        }
    }

    /// <summary>
    /// A null concrete material yields 0 instead of throwing, so callers get a zero strength when
    /// no concrete is given.
    /// </summary>
    public double ConcreteFc(IMatConcrete matConcrete)
    {
        if (matConcrete == null)
        {
            return 0;
        }

        return matConcrete.Fc;
    }

    /// <summary>
    /// Collects betaP (from filler plates and the ApplyBetapInfluenceInFvRd setting), alphaV and
    /// the shear area (both depend on whether the shear plane passes through the thread) and a
    /// clearance-hole reduction, then passes them with fub and gammaM2 to the shared shear formula.
    /// </summary>
    public double BoltShearResistance(BoltData boltData, IConnector connector, IOpenConnectorGrid connectorGrid)
    {
        double factorBetaP = GenericCalculatorEN.GetFactorBetaP(connector, connectorGrid, boltData.FillerPlatesIDs, this.steelSettings.Calculation.Checks.ApplyBetapInfluenceInFvRd);
        double alphaV = GenericCalculatorEN.GetAlphaV(boltData.GradeName, connectorGrid.ShearPlaneThread);
        double areaSh = GenericCalculatorEN.GetShearArea(boltData.TensionArea, boltData.GrossArea, connectorGrid.ShearPlaneThread);
        double resFactor = GenericCalculatorEN.GetShearResistanceReductionForClearanceHole(connector);

        return GenericCalculatorEN.BoltShearResistance(bfu: boltData.Fub, gammaM2: gammaM2, factorBetaP: factorBetaP, alphaV: alphaV, areaSh: areaSh, resFactor: resFactor);
    }

    public double AnchorShearResistance(BoltData boltData, IConnector connector, IOpenAnchorGrid anchorGrid)
    {
        // Straight anchors are tested first. General and Elteza anchors fall back to the
        // straight-anchor formula when custom properties are absent or their shear data is not
        // valid. Any type not listed throws.
        if (anchorGrid.AnchorTypeData.IsStraightAnchor())
        {
            return GetDesignShearResistanceForStraightAnchor(boltData, connector, anchorGrid);
        }

        if (anchorGrid.AnchorTypeData.IsGeneralAnchor() || anchorGrid.AnchorTypeData.IsEltezaAnchor())
        {
            if (GeneralAnchor.AreCustomPropertiesSpecified(connector.Properties.CustomProperties))
            {
                var anchorRules = new GeneralAnchor(connector.Properties.CustomProperties);
                if (anchorRules.IsValidShear())
                {
                    double shearResistanceCharacteristic = anchorRules.GetShearResistance();
                    double safetyFactor = GetPartialSafetyFactorForAnchorShearResistance(boltData);
                    return GenericCalculatorEN.AnchorDesignResistance(shearResistanceCharacteristic, safetyFactor);
                }
                else
                {
                    return GetDesignShearResistanceForStraightAnchor(boltData, connector, anchorGrid);
                }
            }
            else
            {
                return GetDesignShearResistanceForStraightAnchor(boltData, connector, anchorGrid);
            }
        }

        // The first candidate reuses the bolt shear formula with 1 in the factorBetaP and
        // resFactor positions, so no filler or clearance-hole reduction applies. The second uses
        // alphaB derived from fyb. The smaller of the two governs.
        if (anchorGrid.AnchorTypeData.IsWasherPlateOrHookAnchor())
        {
            double partialSafetyFactor = 1;
            double resFactor = 1;
            double alphaV = GenericCalculatorEN.GetAlphaV(boltData.GradeName, anchorGrid.ShearPlaneThread);
            double areaSh = GenericCalculatorEN.GetShearArea(boltData.TensionArea, boltData.GrossArea, anchorGrid.ShearPlaneThread);
            double resistance1 = GenericCalculatorEN.BoltShearResistance(boltData.Fub, gammaM2, partialSafetyFactor, alphaV, areaSh, resFactor);
            double alphaB = GenericCalculatorEN.GetAnchorWasherPlateOrHookReductionFactorAlphaB(boltData.Fyb);
            double resistance2 = GenericCalculatorEN.AnchorWasherPlateOrHookShearResistance(alphaB, boltData.Fub, boltData.TensionArea, gammaM2);

            return Math.Min(resistance1, resistance2);
        }

        // The headed-stud alphaB is requested with false. The design value divides by the partial
        // factor built from fyb and fub, not by gammaM2.
        if (anchorGrid.AnchorTypeData.IsHeadedStudAnchor())
        {
            double k6 = GenericCalculatorEN.GetAnchorCoefficientK6(boltData.Fub);
            double alphaB = GenericCalculatorEN.GetReductionFactorForHeadedStudShearResistance(false);
            double shearResistanceCharacteristic = GenericCalculatorEN.AnchorHeadedStudShearResistanceCharacteristic(k6, boltData.GrossArea, boltData.Fub, alphaB);
            double safetyFactor = GetPartialSafetyFactorForAnchorShearResistance(boltData);
            return GenericCalculatorEN.AnchorDesignResistance(shearResistanceCharacteristic, safetyFactor);
        }

        // Unlike the stud, straight and custom anchor paths, reinforcement anchors divide the
        // characteristic value by gammaM2, so horizontal tying changes this result.
        if (anchorGrid.AnchorTypeData.IsReinforcementAnchor())
        {
            double shearResistanceCharacteristic = GenericCalculatorEN.AnchorReinforcementShearResistanceCharacteristic(boltData.Fub, boltData.GrossArea);
            return GenericCalculatorEN.AnchorDesignResistance(shearResistanceCharacteristic, this.gammaM2);
        }

        // Reached for any anchor type not matched above; the message includes the AnchorTypeData
        // text.
        throw new InvalidOperationException($"Unhandled anchor type: {anchorGrid.AnchorTypeData}");
    }

    /// <summary>
    /// Shared by the stud, custom general and straight anchor shear paths, so all of them derive
    /// the factor from fyb and fub the same way.
    /// </summary>
    private static double GetPartialSafetyFactorForAnchorShearResistance(BoltData boltData)
    {
        return GenericCalculatorEN.PartialSafetyFactorForAnchorShearResistance(boltData.Fyb, boltData.Fub);
    }

    /// <summary>
    /// The characteristic value is built in two stages: vrks0 from k6, fub and the thread-dependent
    /// shear area, then combined with k7, which depends on the connector elongation.
    /// </summary>
    private static double GetDesignShearResistanceForStraightAnchor(BoltData boltData, IConnector connector, IOpenAnchorGrid anchorGrid)
    {
        double k6 = GenericCalculatorEN.GetAnchorCoefficientK6(boltData.Fub);
        double shearResult = GenericCalculatorEN.GetShearArea(boltData.TensionArea, boltData.GrossArea, anchorGrid.ShearPlaneThread);
        double vrks0 = GenericCalculatorEN.GetStraightAnchorVrks0(k6, boltData.Fub, shearResult);
        double k7 = GenericCalculatorEN.GetStraightAnchorCoeffK7(connector.Properties.Elongation);
        double shearResistanceCharacteristic = GenericCalculatorEN.AnchorStraightShearResistanceCharacteristic(vrks0, k7);

        double safetyFactor = GetPartialSafetyFactorForAnchorShearResistance(boltData);
        return GenericCalculatorEN.AnchorDesignResistance(shearResistanceCharacteristic, safetyFactor);
    }

    /// <summary>
    /// Fixed coefficient of 1.4 for every call.
    /// </summary>
    public double GetInteractionCoeff()
    {
        return 1.4;
    }

    /// <summary>
    /// Preload is fub times the tensile area divided by gammaM3; for example fub 800e6 and area
    /// 157e-6 give 125600, and dividing by gammaM3 1.25 gives 100480.
    /// </summary>
    public double BoltPreloadForce(BoltData boltData, double frictionCoeff)
    {
        double aS = boltData.TensionArea;
        return (boltData.Fub * aS) / this.gammaM3;
    }

    public double FactorPreloadBoltFrictionSide(BoltData boltData, double frictionCoeff)
    {
        return 1.0;
    }

    /// <summary>
    /// Returns the incoming factor unchanged, so whatever the caller computed passes straight
    /// through.
    /// </summary>
    public double FactorPreloadBolt(double factorPreloadBolt, BoltData boltData, double frictionCoeff)
    {
        return factorPreloadBolt;
    }

    /// <summary>
    /// k2 comes from GenericCalculatorEN with no input and is combined with fub, the tensile area
    /// and gammaM2.
    /// </summary>
    public double BoltTensionResistance(BoltData boltData)
    {
        double k2 = GenericCalculatorEN.GetFactorK2();
        return GenericCalculatorEN.BoltTensionResistance(k2, boltData.Fub, boltData.TensionArea, this.gammaM2);
    }

    /// <summary>
    /// Dispatches on anchor type in the same order as AnchorShearResistance. General and Elteza
    /// anchors fall back to the straight-anchor formula when their custom properties are absent or
    /// their tension data is not valid.
    /// </summary>
    public double AnchorTensionResistance(BoltData boltData, IOpenAnchorGrid anchorGrid, IConnector connector)
    {
        if (anchorGrid.AnchorTypeData.IsStraightAnchor())
        {
            return this.GetDesignTensionResistanceForStraightAnchor(boltData);
        }

        if (anchorGrid.AnchorTypeData.IsGeneralAnchor() || anchorGrid.AnchorTypeData.IsEltezaAnchor())
        {
            if (GeneralAnchor.AreCustomPropertiesSpecified(connector.Properties.CustomProperties))
            {
                var anchorRules = new GeneralAnchor(connector.Properties.CustomProperties);
                if (anchorRules.IsValidTension())
                {
                    double tensionResistanceCharacteristic = anchorRules.GetTensionResistance();
                    double safetyFactor = GetPartialSafetyFactorForAnchorTensionResistance(boltData);
                    return GenericCalculatorEN.AnchorDesignResistance(tensionResistanceCharacteristic, safetyFactor);
                }
                else
                {
                    return this.GetDesignTensionResistanceForStraightAnchor(boltData);
                }
            }
            else
            {
                return this.GetDesignTensionResistanceForStraightAnchor(boltData);
            }
        }

        // The cut-thread setting, held as a double in the check settings, feeds the characteristic
        // value together with the countersunk k2. The design value divides by gammaM2 rather than
        // by the fyb/fub partial factor.
        if (anchorGrid.AnchorTypeData.IsWasherPlateOrHookAnchor())
        {
            double is_anchor_cut = this.steelSettings.Calculation.Checks.DecreasingNRdsOfAnchorsCutThread;
            double k2 = GenericCalculatorEN.CoefficientK2ForCountersunkAnchors();
            double tensionResistanceCharacteristic = GenericCalculatorEN.AnchorWasherPlateOrHookTensionResistanceCharacteristic(is_anchor_cut, boltData.Fub, boltData.TensionArea, k2);

            return GenericCalculatorEN.AnchorDesignResistance(tensionResistanceCharacteristic, this.gammaM2);
        }

        if (anchorGrid.AnchorTypeData.IsHeadedStudAnchor())
        {
            double tensionResistanceCharacteristic = GenericCalculatorEN.AnchorHeadedStudTensionResistanceCharacteristic(boltData.Fub, boltData.GrossArea);
            double safetyFactor = GetPartialSafetyFactorForAnchorTensionResistance(boltData);
            return GenericCalculatorEN.AnchorDesignResistance(tensionResistanceCharacteristic, safetyFactor);
        }

        if (anchorGrid.AnchorTypeData.IsReinforcementAnchor())
        {
            double tensionResistanceCharacteristic = GenericCalculatorEN.AnchorReinforcementTensionResistanceCharacteristic(boltData.Fub, boltData.GrossArea);
            return GenericCalculatorEN.AnchorDesignResistance(tensionResistanceCharacteristic, this.gammaM2);
        }

        throw new InvalidOperationException($"Unhandled anchor type: {anchorGrid.AnchorTypeData}");
    }

    /// <summary>
    /// Tension counterpart of the shear factor helper, also derived from fyb and fub.
    /// </summary>
    private static double GetPartialSafetyFactorForAnchorTensionResistance(BoltData boltData)
    {
        return GenericCalculatorEN.PartialSafetyFactorForAnchorTensionResistance(boltData.Fyb, boltData.Fub);
    }

    /// <summary>
    /// The cut-thread value, fub and the tensile area give the characteristic tension. The result
    /// is then divided by the fyb/fub partial factor.
    /// </summary>
    private double GetDesignTensionResistanceForStraightAnchor(BoltData boltData)
    {
        double isAnchorCut = this.steelSettings.Calculation.Checks.DecreasingNRdsOfAnchorsCutThread;

        double tensionResistanceCharacteristic = GenericCalculatorEN.AnchorStraightTensionResistanceCharacteristic(isAnchorCut, boltData.Fub, boltData.TensionArea);
        double safetyFactor = GetPartialSafetyFactorForAnchorTensionResistance(boltData);
        return GenericCalculatorEN.AnchorDesignResistance(tensionResistanceCharacteristic, safetyFactor);
    }

    /// <summary>
    /// alpha is fixed at 0.8, and gamma reuses gammaM3, the same factor that divides the preload.
    /// </summary>
    public void GetFrictionFactors(out double alpha, out double gamma)
    {
        alpha = 0.8;
        gamma = this.gammaM3;
    }

    /// <summary>
    /// Because H times epl equals sigmaLim minus sigmaY, the ratio reduces to (weldFy - (sigmaLim -
    /// sigmaY)) / sigmaY. For example, weldFy 380e6, sigmaLim 400e6 and sigmaY 355e6 give 335/355,
    /// about 0.94. Values above 1.0 are capped to 1.0, but there is no lower bound, so the result
    /// can be negative. An epl of zero makes the product NaN, which passes the cap unchanged.
    /// </summary>
    public double WsMax(IWeld weld, double sigmaY, double epl, double sigmaLim, double steelFu, double weldFu)
    {
        double sigma_y = sigmaY;
        double H = (sigmaLim - sigma_y) / epl;

        // Weld resistance
        double weldFy = GenericCalculatorEN.WeldPerpendicularStressResistance(weldFu, this.gammaM2);

        double Ws = (weldFy - H * epl) / sigma_y;
        if (Ws > 1.0)
        {
            Ws = 1.0;
        }

        return Ws;
    }

    /// <summary>
    /// Starts at 1.0 and multiplies by GammaOVfy only when overstrength is requested, the material
    /// is IMatSteelECEN and GammaOVfy is at least 1.0. Any other case returns 1.0.
    /// </summary>
    public double CapacityCoefficient(IMaterial mat, bool appOver, DissipativeZoneSetting dz)
    {
        double Co = 1.0;

        // Overstrength factor
        if (appOver && mat is IMatSteelECEN objECECP && objECECP.GammaOVfy >= 1.0)
        {
            Co *= objECECP.GammaOVfy;
        }

        return Co;
    }

    /// <summary>
    /// Bands on fy at the given thickness, with inclusive upper limits: up to 355e6 gives 1.0, up
    /// to 460e6 gives 0.90, up to 550e6 gives 0.86 and anything higher gives 0.80. For example, fy
    /// 460e6 gives 0.90 while 460.1e6 gives 0.86.
    /// </summary>
    public double HssFyReduction(IMatSteel mat, double thick)
    {
        double fy = mat.GetFy(thick);
        if (fy <= 355E6)
        {
            return 1.0;
        }

        if (fy <= 460E6)
        {
            return 0.90;
        }

        if (fy <= 550E6)
        {
            return 0.86;
        }

        return 0.80;
    }

    /// <summary>
    /// Returns the stored gammaMu, which with horizontal tying also equals gammaM2.
    /// </summary>
    public double HorizontalTyingCoeffMu()
    {
        return this.gammaMu;
    }

    public double SeismicHardening(IMaterial mat, double defValue, bool useCalcValue)
    {
        return defValue;
    }

    public double WeldSigmaLimit(IWeldData weldData)
    {
        var weld = weldData.Weld;
        // The method is chosen from the weld, the steel settings and the steel edition of the code
        // edition data.
        WeldResistanceMethodEN weldResistanceMethod = GenericCalculatorEN.GetWeldResistanceMethod(weld, this.steelSettings, this.codeEditionData.SteelEdition);
        switch (weldResistanceMethod)
        {
            case WeldResistanceMethodEN.Butt:
                {
                    // The cast throws InvalidCastException if the welding material is not
                    // IWeldingMaterialECEN. The governing fu is then taken with the welding
                    // material as source.
                    var weldingMaterial = ((IWeldingMaterialECEN)weld.Material.WeldingMaterial);
                    return GenericCalculatorEN.ButtWeldEquivalentStressResistance(WeldGoverningMaterial.GetGoverningMaterialFu(weld, WeldMaterialSource.WeldingMaterial), weldingMaterial.fu, this.gammaM2);
                }

            case WeldResistanceMethodEN.Alternative:
                {
                    var weldingMaterial = ((IWeldingMaterialECEN)weld.Material.WeldingMaterial);
                    // BetaWMod of the welding material takes the place of the correlation
                    // coefficient used by the Simple and Default path.
                    double betaW = weldingMaterial.BetaWMod;
                    return GenericCalculatorEN.WeldAlternativeEquivalentStressResistance(WeldGoverningMaterial.GetGoverningMaterialFu(weld, WeldMaterialSource.WeldingMaterial), weldingMaterial.fu, betaW, this.gammaM2);
                }

            case WeldResistanceMethodEN.Simple:
            case WeldResistanceMethodEN.Default:
                {
                    // Simple and Default share one formula. Here the material source for the
                    // governing fu is decided from the weld, and beta from the weld and steel
                    // edition.
                    WeldMaterialSource materialSource = GenericCalculatorEN.GetWeldMaterialSource(weld);
                    double fu = WeldGoverningMaterial.GetGoverningMaterialFu(weld, materialSource);
                    double beta = GenericCalculatorEN.GetWeldCorrelationCoeff(weld, this.codeEditionData.SteelEdition);
                    return GenericCalculatorEN.WeldEquivalentStressResistance(fu, beta, this.gammaM2);
                }

            default:
                // Any enum value not listed above throws, so a new resistance method needs its own
                // case.
                throw new System.Runtime.CompilerServices.SwitchExpressionException(weldResistanceMethod);
        }
    }

    public double HardeningCoefficient(double defValue)
    {
        return defValue;
    }

    public IMaterial GetCriticalMaterial(IWeld wld)
    {
        return wld.Material;
    }

    /// <summary>
    /// Plastic modulus from diameter d, times the connector fy, divided by gammaM2.
    /// </summary>
    public double MrdAnchor(double d, IConnector connector)
    {
        double wpl = ConnectorCalculatorHelper.GetConnectorPlasticSectionModulus(d);
        return (connector.Properties.fy * wpl) / gammaM2;
    }

    public int Wtype(IWeld weld)
    {
        return 1; // Default for EC
    }

    public double WtypeC1(IWeldData weldData)
    {
        return 1.0;
    }

    public double WtypeC2(IWeldData weldData)
    {
        return 1.0;
    }

    public int Mtype()
    {
        return 1; // Default for EC
    }

    public double WeldClwFactor()
    {
        return 1.6;
    }

    /// <summary>
    /// Step function: a sizeFactor up to and including 1.0 gives 1.0, and anything larger gives
    /// 0.63; for example 1.2 gives 0.63.
    /// </summary>
    public double SizeFactorCoeff(double sizeFactor)
    {
        return sizeFactor <= 1.0 ? 1.0 : 0.63;
    }

    /// <summary>
    /// Multiplies fy at the plate thickness by the factor below, which is 1 / GammaM0; for example
    /// fy 355e6 with GammaM0 1.1 gives about 322.7e6.
    /// </summary>
    public double GetDesignYieldStrength(IMatSteel material, double plateThickness)
    {
        ArgumentNullException.ThrowIfNull(material);
        return material.GetFy(plateThickness) * this.GetMaterialSafetyFactorForYieldStrength(material, plateThickness);
    }

    /// <summary>
    /// Depends only on GammaM0 from the settings, so every material and thickness gets the same
    /// factor.
    /// </summary>
    public double GetMaterialSafetyFactorForYieldStrength(IMatSteel material, double plateThickness)
    {
        return 1 / this.steelSettings.Calculation.Analysis.CodeFactors.GammaM0;
    }

    /// <summary>
    /// Makes no change to the friction element data.
    /// </summary>
    public void UpdateFrictionData(IPBush20 pbush, IMeshSetup meshSetup)
    {
    }

    /// <summary>
    /// True only when the analysis material model in the common settings is QuadLinear.
    /// </summary>
    public bool IsQuadLinearMaterialModel()
    {
        return this.steelSettings.CalculationCommon.Analysis.AnalysisGeneral.AnalysisMaterialModel == AnalysisMaterialModel.QuadLinear;
    }
}
