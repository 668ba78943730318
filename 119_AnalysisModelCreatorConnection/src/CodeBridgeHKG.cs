/*
 * Supplies HK code values through the same ICodeBridge contract as the EN bridge, delegating bolt
 * preload, bolt shear, bolt tension and weld strength to GenericCalculatorHK. Many members return
 * a fixed 1.0 or pass their default value through. Anchors reuse the bolt tension path or a plain
 * area-times-fu product. Yield-based values take the lower of fy over GammaM1 and fu over GammaM2,
 * read from the settings on each call, and CalculatePseudoMaterialSafetyFactorForYieldStrength
 * turns that lower value into a factor on fy.
 */
using System;
using AnalysisModel;
using CI.StructModel.Libraries.Material;
using CI.StructModel.Libraries.Material.ECEN;
using SyneLin.ConnectionCalculator;
using SyneLin.ConnectionCalculator.Rules;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;

namespace AnalysisModelCreatorConnection;

public class CodeBridgeHKG : ICodeBridge
{
    private readonly SteelHKG steelSettings;

    public CodeBridgeHKG(SteelHKG steelSettings)
    {
        ArgumentNullException.ThrowIfNull(steelSettings);
        this.steelSettings = steelSettings;
    }

    /// <summary>
    /// Preload comes from the connector grade name and the connector tensile area, not from
    /// BoltData.TensionArea.
    /// </summary>
    public double BoltPreloadForce(BoltData boltData, double frictionCoeff)
    {
        return GenericCalculatorHK.GetPreloadedForce(boltData.Connector.Properties.GradeName, boltData.Connector.Properties.ConnectorTensileArea);
    }

    public double BoltShearResistance(BoltData boltData, IConnector connector, IOpenConnectorGrid connectorGrid)
    {
        return GenericCalculatorHK.BoltShearResistance(connectorGrid.ShearPlaneThread, boltData.Connector, connectorGrid.ConnectedParts, boltData.FillerPlatesIDs);
    }

    /// <summary>
    /// Preloaded bolts use the connector-based preloaded formula. Other bolts combine
    /// BoltData.TensionArea with the value of the "Pt" material property.
    /// </summary>
    public double BoltTensionResistance(BoltData boltData)
    {
        double k2 = GenericCalculatorHK.GetSpecificBoltMaterialProperty(boltData.Connector.Properties, "Pt");

        if (boltData.IsPreloadedBolt)
        {
            return GenericCalculatorHK.PreloadedBoltTensionResistance(boltData.Connector);
        }

        return GenericCalculatorHK.BoltTensionResistance(boltData.TensionArea, k2);
    }

    /// <summary>
    /// Anchors use the bolt tension path regardless of anchor type or connector.
    /// </summary>
    public double AnchorTensionResistance(BoltData boltData, IOpenAnchorGrid anchorGrid, IConnector connector)
    {
        return this.BoltTensionResistance(boltData);
    }

    public double HorizontalTyingCoeffMu()
    {
        return 1.0;
    }

    public double CapacityCoefficient(IMaterial mat, bool appOver, DissipativeZoneSetting dz)
    {
        return 1.0;
    }

    /// <summary>
    /// Same inclusive fy bands as the EN bridge: 1.0, 0.90, 0.86 and 0.80.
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

    public double ConcreteFc(IMatConcrete matConcrete)
    {
        if (matConcrete == null)
        {
            return 0;
        }

        return matConcrete.Fc;
    }

    public double FactorPreloadBoltFrictionSide(BoltData boltData, double frictionCoeff)
    {
        return 1.0;
    }

    /// <summary>
    /// Always 1.0 whatever factor is passed in, whereas the EN bridge passes the incoming factor
    /// through.
    /// </summary>
    public double FactorPreloadBolt(double factorPreloadBolt, BoltData boltData, double frictionCoeff)
    {
        return 1.0;
    }

    public IMaterial GetCriticalMaterial(IWeld wld)
    {
        return wld.Material;
    }

    public void GetFrictionFactors(out double alpha, out double gamma)
    {
        alpha = 1.0;
        gamma = 1.0;
    }

    public double GetInteractionCoeff()
    {
        return 1.0;
    }

    public double HardeningCoefficient(double defValue)
    {
        return defValue;
    }

    /// <summary>
    /// Passing double.MaxValue as the ultimate strength makes fu/GammaM2 far larger than
    /// fy/GammaM1. The factor is therefore 1/GammaM1, and the result is fy times the plastic
    /// modulus divided by GammaM1.
    /// </summary>
    public double MrdAnchor(double d, IConnector connector)
    {
        double wpl = SyneLin.ConnectionCalculator.Helpers.ConnectorCalculatorHelper.GetConnectorPlasticSectionModulus(d);
        return this.CalculatePseudoMaterialSafetyFactorForYieldStrength(connector.Properties.fy, double.MaxValue) * connector.Properties.fy * wpl;
    }

    public int Mtype()
    {
        return 2;
    }

    public double SeismicHardening(IMaterial mat, double defValue, bool useCalcValue)
    {
        return defValue;
    }

    public double WeldClwFactor()
    {
        return 1.0;
    }

    /// <summary>
    /// Only the first item of the tuple from GetWeldDesignStrength is used as the limit.
    /// </summary>
    public double WeldSigmaLimit(IWeldData weldData)
    {
        return GenericCalculatorHK.GetWeldDesignStrength(weldData.Weld).Item1;
    }

    public double WsMax(IWeld weld, double sigmaY, double epl, double sigmaLim, double steelFu, double weldFu)
    {
        return 1.0;
    }

    /// <summary>
    /// Fixed weld type 3, where the EN bridge returns 1.
    /// </summary>
    public int Wtype(IWeld weld)
    {
        return 3;
    }

    public double WtypeC1(IWeldData weldData)
    {
        return 1.0; // HK code always 1.0, no geometry-dependent factor
    }

    public double WtypeC2(IWeldData weldData)
    {
        return 1.0;
    }

    public double SizeFactorCoeff(double sizeFactor)
    {
        return 1.0;
    }

    /// <summary>
    /// For example, fy 355e6, fu 470e6, GammaM1 1.0 and GammaM2 1.25 give min(355e6, 376e6) =
    /// 355e6.
    /// </summary>
    public double GetDesignYieldStrength(IMatSteel material, double plateThickness)
    {
        ArgumentNullException.ThrowIfNull(material);
        double fy = material.GetFy(plateThickness);
        double fu = material.GetFu(plateThickness);
        return Math.Min(fy / this.steelSettings.Calculation.Analysis.CodeFactors.GammaM1, fu / this.steelSettings.Calculation.Analysis.CodeFactors.GammaM2);
    }

    public double GetMaterialSafetyFactorForYieldStrength(IMatSteel material, double plateThickness)
    {
        ArgumentNullException.ThrowIfNull(material);
        double fy = material.GetFy(plateThickness);
        double fu = material.GetFu(plateThickness);
        return this.CalculatePseudoMaterialSafetyFactorForYieldStrength(fy, fu);
    }

    /// <summary>
    /// Returns a factor f such that yieldStrength times f equals the lower of the two design
    /// strengths. For example, fy 460e6, fu 520e6, GammaM1 1.0 and GammaM2 1.25: 460e6 exceeds
    /// 416e6, so f is 416e6 / 460e6, about 0.904. On a tie the first branch gives 1/GammaM1.
    /// </summary>
    private double CalculatePseudoMaterialSafetyFactorForYieldStrength(double yieldStrength, double ultimateStrength)
    {
        if ((yieldStrength / this.steelSettings.Calculation.Analysis.CodeFactors.GammaM1) <= (ultimateStrength / this.steelSettings.Calculation.Analysis.CodeFactors.GammaM2))
        {
            return 1 / this.steelSettings.Calculation.Analysis.CodeFactors.GammaM1;
        }

        return (ultimateStrength / this.steelSettings.Calculation.Analysis.CodeFactors.GammaM2) / yieldStrength;
    }

    /// <summary>
    /// Sets the friction limit FLS on the given element to preload Fpre times friction coefficient
    /// Mu.
    /// </summary>
    public void UpdateFrictionData(IPBush20 pbush, IMeshSetup meshSetup)
    {
        pbush.FLS = pbush.Fpre * pbush.Mu;
    }

    /// <summary>
    /// Tensile area times fu, with no partial factor and no dependence on anchor type or BoltData.
    /// </summary>
    public double AnchorShearResistance(BoltData boltData, IConnector connector, IOpenAnchorGrid anchorGrid)
    {
        return connector.Properties.ConnectorTensileArea * connector.Properties.fu;
    }

    public bool IsQuadLinearMaterialModel()
    {
        return false; // HK codes do not currently use quad-linear material model
    }
}
