/*
 * Supplies the Chinese-settings set of bolt, anchor, weld and material coefficients, handing most
 * formulas to static GenericCalculatorCHN methods. It passes the GammaRsN and GammaRsV partial
 * factors from the settings field where anchors need them. The yield safety factor is derived per
 * thickness from the material's design-strength table, so steel must be IMatSteelCHN. The weld
 * limit is the raw Fuw, and WtypeC1 carries the beta adjustment. UpdateFrictionData rewrites the
 * given IPBush20 in place, deriving its limit force and displacement from values already on it.
 */
namespace AnalysisModelCreatorConnection;

using AnalysisModel;
using CI.StructModel.Libraries.Material;
using CI.StructModel.Libraries.Material.CHN;
using SyneLin.ConnectionCalculator;
using SyneLin.ConnectionCalculator.Rules;
using SyneLin.Connections.Model;
using SyneLin.Connections.Model.Helpers;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;

/// <summary>
/// Calculation bridge CHN
/// </summary>
public class CodeBridgeCHN : ICodeBridge
{
	/// <summary>
	/// Holds the GammaRsN and GammaRsV factors used by the anchor methods; non-null after
	/// construction.
	/// </summary>
	private readonly SteelCHN steelSettings;

	/// <summary>
	/// Constructor of the CodeBridgeCHN
	/// </summary>
	/// <param name="steelSettings">steel settings from the shared project settings</param>
	public CodeBridgeCHN(SteelCHN steelSettings)
	{
		ArgumentNullException.ThrowIfNull(steelSettings, nameof(steelSettings));
		this.steelSettings = steelSettings;
	}

	/// <inheritdoc/>
	public double BoltPreloadForce(BoltData boltData, double frictionCoeff)
	{
		// Preload depends only on the connector; frictionCoeff is ignored.
		return SyneLin.ConnectionCalculator.Rules.GenericCalculatorCHN.GetPreloadedForce(boltData.Connector);
	}

	/// <inheritdoc/>
	public double BoltShearResistance(BoltData boltData, IConnector connector, IOpenConnectorGrid connectorGrid)
	{
		return SyneLin.ConnectionCalculator.Rules.GenericCalculatorCHN.BoltShearResistance(boltData.Fub, boltData.GrossArea);
	}

	/// <inheritdoc/>
	public double BoltTensionResistance(BoltData boltData)
	{
		// Preloaded bolts use a connector-based formula; other bolts use Fub with TensionArea,
		// unlike shear, which uses GrossArea.
		if (boltData.IsPreloadedBolt)
		{
			return SyneLin.ConnectionCalculator.Rules.GenericCalculatorCHN.PreloadedBoltTensionResistance(boltData.Connector);
		}

		return SyneLin.ConnectionCalculator.Rules.GenericCalculatorCHN.BoltTensionResistance(boltData.Fub, boltData.TensionArea);
	}

	/// <inheritdoc/>
	public double AnchorTensionResistance(BoltData boltData, IOpenAnchorGrid anchorGrid, IConnector connector) => SyneLin.ConnectionCalculator.Rules.GenericCalculatorCHN.AnchorDesignResistance(SyneLin.ConnectionCalculator.Rules.GenericCalculatorCHN.AnchorTensionResistanceCharacteristic(boltData.Fyb, boltData.TensionArea), this.steelSettings.Calculation.Analysis.CodeFactors.GammaRsN);

	/// <inheritdoc/>
	public double HorizontalTyingCoeffMu() => 1.0;

	/// <inheritdoc/>
	public double CapacityCoefficient(IMaterial mat, bool appOver, DissipativeZoneSetting dz)
	{
		// With no dissipative zone the result is 1; otherwise, for example, ConnectionCoeff 1.2
		// over StrainHardeningFactor 1.1 gives ≈ 1.091. mat and appOver are ignored.
		if (dz != null)
		{
			return dz.ConnectionCoeff / dz.StrainHardeningFactor;
		}

		return 1.0;
	}

	/// <inheritdoc/>
	public double HssFyReduction(IMatSteel mat, double thick)
	{
		double fy = mat.GetFy(thick);
		// Same bands as the Canadian bridge except the first limit is 355e6, so fy 358e6 gives 0.9
		// here.
		if (fy <= 355e6)
		{
			return 1;
		}
		else if (fy <= 460e6)
		{
			return 0.9;
		}
		else if (fy <= 550e6)
		{
			return 0.86;
		}
		else
		{
			return 0.8;
		}
	}

	/// <inheritdoc/>
	public double ConcreteFc(IMatConcrete matConcrete)
	{
		if (matConcrete == null)
		{
			return 0;
		}

		return matConcrete.Fc;
	}

	/// <inheritdoc/>
	public double FactorPreloadBoltFrictionSide(BoltData boltData, double frictionCoeff)
	{
		return 1.0;
	}

	/// <inheritdoc/>
	public double FactorPreloadBolt(double factorPreloadBolt, BoltData boltData, double frictionCoeff)
	{
		// The incoming factorPreloadBolt is ignored; the result is 0.9 times the connector's shear
		// reduction factor.
		double KStat = SyneLin.ConnectionCalculator.Rules.GenericCalculatorCHN.GetShearResistanceReductionFactor(boltData.Connector);
		return 0.9 * KStat;
	}

	/// <inheritdoc/>
	public IMaterial GetCriticalMaterial(IWeld wld)
	{
		return wld.Material;
	}

	/// <inheritdoc/>
	public void GetFrictionFactors(out double alpha, out double gamma)
	{
		alpha = 1;
		gamma = 1;
	}

	/// <inheritdoc/>
	public double GetInteractionCoeff() => 1.0;

	/// <inheritdoc/>
	public double HardeningCoefficient(double defValue) => 0.97;

	/// <inheritdoc/>
	public double MrdAnchor(double connectorDiameterReducedByThread, IConnector connector)
	{
		// Uses the elastic section modulus of the thread-reduced diameter times fy, then converts
		// it to a design value with GammaRsV.
		return SyneLin.ConnectionCalculator.Rules.GenericCalculatorCHN.AnchorDesignResistance(
			SyneLin.ConnectionCalculator.Rules.GenericCalculatorCHN.AnchorBendingResistanceCharacteristic(
			SyneLin.ConnectionCalculator.Helpers.ConnectorCalculatorHelper.GetConnectorElasticSectionModulus(connectorDiameterReducedByThread), connector.Properties.fy), this.steelSettings.Calculation.Analysis.CodeFactors.GammaRsV);
	}

	/// <inheritdoc/>
	public int Mtype() => 2;

	/// <inheritdoc/>
	public double SeismicHardening(IMaterial mat, double defValue, bool useCalcValue) => defValue;

	/// <inheritdoc/>
	public double WeldClwFactor() => 1.0;

	/// <inheritdoc/>
	public double WeldSigmaLimit(IWeldData weldData)
	{
		// No resistance factor is applied here.
		return weldData.Fuw;
	}

	/// <inheritdoc/>
	public double WsMax(IWeld weld, double sigmaY, double epl, double sigmaLim, double steelFu, double weldFu)
	{
		return 1.0;
	}

	/// <inheritdoc/>
	public int Wtype(IWeld weld)
	{
		return 3;
	}

	/// <inheritdoc/>
	public double WtypeC1(IWeldData weldData)
	{
		// wtheta starts at 0 and keeps that value unless GetFusionFaceAngle sets it through ref.
		double wtheta = 0;
		GenericCalculatorCHN.GetFusionFaceAngle(weldData.ConnectedParts, ref wtheta);
		double betaw = GenericCalculatorCHN.GetWeldBetaF(weldData.WeldLoadTypeCHN, wtheta);
		// Example: betaw 1.22 gives 1.4884, so the returned coefficient is about 0.672.
		double wtypecoeff = betaw * betaw;
		wtypecoeff = 1 / wtypecoeff; // due to sigmaLim
		return wtypecoeff;
	}

	/// <inheritdoc/>
	public double WtypeC2(IWeldData weldData)
	{
		return 1.0;
	}

	/// <inheritdoc/>
	public double SizeFactorCoeff(double sizeFactor) => 1.0;

	/// <inheritdoc/>
	public double GetDesignYieldStrength(IMatSteel material, double plateThickness)
	{
		ArgumentNullException.ThrowIfNull(material, nameof(material));

		return material.GetFy(plateThickness) * this.GetMaterialSafetyFactorForYieldStrength(material, plateThickness);
	}

	/// <inheritdoc/>
	public double GetMaterialSafetyFactorForYieldStrength(IMatSteel material, double plateThickness)
	{
		// Other steel types throw ArgumentException, which also makes GetDesignYieldStrength throw
		// for them.
		if (material is not IMatSteelCHN materialCHN)
		{
			throw new ArgumentException("Expected IMatSteelCHN, got " + material.GetType().Name, nameof(material));
		}

		// Ratio of tabulated design strength to fy, for example 305e6 / 345e6 ≈ 0.884, so
		// GetDesignYieldStrength returns the table value 305e6. An fy of zero gives infinity or
		// NaN.
		return materialCHN.GetDesignYieldStrengthFromTable(plateThickness) / material.GetFy(plateThickness);
	}

	/// <inheritdoc/>
	public void UpdateFrictionData(IPBush20 pbush, IMeshSetup meshSetup)
	{
		// Friction correction
		// 0.8 * (1 / 0.735) = 1.09
		// 0.735 * 1.1248(Mtype) = 0.827 .... 0.8
		// so shear surface coeff = 1 (Mmm instead of M)
		pbush.Mmm = 1.01; // NOTE: overwritting extended properties. Setting as a number for all contacts.
		pbush.Mtype = 3;
		pbush.Fric = false;
		// Fpre and Mu must already be set on pbush, since FLS is built from them. Mmm, Mtype and
		// Fric are overwritten whatever they held before.
		pbush.FLS = (double)(pbush.Fpre * pbush.Mu * 0.98); // NOTE: 0.98 is for code GenericCalculatorCHN
		// Displacement at the limit force from stiffness KS; for example, FLS 100 with KS 50 gives
		// 2, so Uls becomes 6.
		double disp = pbush.FLS / pbush.KS;
		pbush.Uls = 3.0 * disp;
	}

	/// <inheritdoc/>
	public double AnchorShearResistance(BoltData boltData, IConnector connector, IOpenAnchorGrid anchorGrid) => SyneLin.ConnectionCalculator.Rules.GenericCalculatorCHN.AnchorDesignResistance(SyneLin.ConnectionCalculator.Rules.GenericCalculatorCHN.AnchorShearResistanceCharacteristic(boltData.Fyb, boltData.TensionArea), this.steelSettings.Calculation.Analysis.CodeFactors.GammaRsV);

	/// <inheritdoc/>
	public bool IsQuadLinearMaterialModel() => false;
}
