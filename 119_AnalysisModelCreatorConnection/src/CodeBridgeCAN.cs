/*
 * Supplies the Canadian-settings set of bolt, anchor, weld and material coefficients used by the
 * connection analysis model. Most members return fixed constants. The rest combine bolt, weld or
 * material data with the BoltsPhib, WeldPhiw and StructuralSteelPhi factors and the fusion-face
 * switch, all read from the one settings field. Apart from construction, which rejects null
 * settings, the members need no call order and keep no state of their own. AnchorTensionResistance
 * reuses BoltTensionResistance, and MrdAnchor and GetDesignYieldStrength share the private
 * StructuralSteelPhi lookup.
 */
namespace AnalysisModelCreatorConnection;

using AnalysisModel;
using CI.StructModel.Libraries.Material;
using CI.StructModel.Libraries.Material.Canadian;
using SyneLin.ConnectionCalculator;
using SyneLin.ConnectionCalculator.Rules;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;

/// <summary>
/// Calculation bridge CAN
/// </summary>
public class CodeBridgeCAN : ICodeBridge
{
	/// <summary>
	/// Source of every code factor read below; it is non-null once construction succeeds, so no
	/// member checks it again.
	/// </summary>
	private readonly SteelCAN steelSettings;

	/// <summary>
	/// Constructor of the CodeBridgeCAN
	/// </summary>
	/// <param name="steelSettings">Steel setting from shared project settings</param>
	public CodeBridgeCAN(SteelCAN steelSettings)
	{
		ArgumentNullException.ThrowIfNull(steelSettings, nameof(steelSettings));
		this.steelSettings = steelSettings;
	}

	/// <inheritdoc/>
	public double ConcreteFc(IMatConcrete matConcrete)
	{
		// A missing concrete material yields 0 instead of throwing.
		if (matConcrete == null)
		{
			return 0;
		}

		return matConcrete.Fc;
	}

	/// <inheritdoc/>
	public double BoltShearResistance(BoltData boltData, IConnector connector, IOpenConnectorGrid connectorGrid)
	{
		double fub = boltData.Fub;
		// Threads in the shear plane scale the resistance by 0.7, and only through this factor,
		// since GrossArea is used either way.
		double koefPlan = 1.0;
		if (connectorGrid.ShearPlaneThread)
		{
			koefPlan = 0.7;
		}

		// Example: Fub 800e6, BoltsPhib 0.8, threaded plane, GrossArea 1e-4 gives 0.6 × 0.8 × 0.7
		// × 800e6 × 1e-4 = 26880.
		return 0.6 * this.steelSettings.Calculation.Analysis.CodeFactors.BoltsPhib * koefPlan * fub * boltData.GrossArea;
	}

	/// <inheritdoc/>
	public double GetInteractionCoeff() => 1.0;

	/// <inheritdoc/>
	public double BoltPreloadForce(BoltData boltData, double frictionCoeff)
	{
		double fub = boltData.Fub;
		double factorCs = this.FactorCs(boltData.GradeName, frictionCoeff);
		// Example: grade "A325" with frictionCoeff 0.35 gives Cs 1, so preload is 0.53 × Fub ×
		// GrossArea.
		return 0.53 * factorCs * fub * boltData.GrossArea;
	}

	/// <summary>
	/// Picks Cs by substring match on the grade name and by friction below or at least 0.52. "A325"
	/// is tested before "A490", so a name holding both takes the A325 value, and any other grade
	/// falls to 0.78 or 0.81. A null gradeName throws on Contains.
	/// </summary>
	private double FactorCs(string gradeName, double firctionCoeff)
	{
		double factorCs = 1.0;
		if (firctionCoeff < 0.52)
		{
			if (gradeName.Contains("A325"))
			{
				factorCs = 1;
			}
			else if (gradeName.Contains("A490"))
			{
				factorCs = 0.92;
			}
			else
			{
				factorCs = 0.78;
			}
		}
		else if (gradeName.Contains("A325"))
		{
			factorCs = 1.04;
		}
		else if (gradeName.Contains("A490"))
		{
			factorCs = 0.96;
		}
		else
		{
			factorCs = 0.81;
		}

		return factorCs;
	}

	/// <inheritdoc/>
	public double FactorPreloadBoltFrictionSide(BoltData boltData, double frictionCoeff)
	{
		return 1.0;
	}

	/// <inheritdoc/>
	public double FactorPreloadBolt(double factorPreloadBolt, BoltData boltData, double frictionCoeff)
	{
		return 1.0;
	}

	/// <inheritdoc/>
	public double BoltTensionResistance(BoltData boltData)
	{
		// Tension uses the 0.75 factor with gross area and ignores thread position.
		return 0.75 * this.steelSettings.Calculation.Analysis.CodeFactors.BoltsPhib * boltData.Fub * boltData.GrossArea;
	}

	/// <inheritdoc/>
	public double AnchorTensionResistance(BoltData boltData, IOpenAnchorGrid anchorGrid, IConnector connector) => this.BoltTensionResistance(boltData);

	/// <inheritdoc/>
	public void GetFrictionFactors(out double alpha, out double gamma)
	{
		alpha = 1.0; // coefficient alpha is included in the coefficient bolts.phib
		gamma = 1.0;
	}

	/// <inheritdoc/>
	public double HorizontalTyingCoeffMu() => 1.0;

	/// <inheritdoc/>
	public double CapacityCoefficient(IMaterial mat, bool appOver, DissipativeZoneSetting dz)
	{
		// Ry raises the coefficient only when overstrength applies and the material is
		// IMatSteelCAN with Ry of at least 1, so the result is never below 1; dz is ignored.
		double cap = 1.0;
		if (appOver)
		{
			if (mat is IMatSteelCAN matc && matc.Ry >= 1)
			{
				cap *= matc.Ry;
			}
		}

		return cap;
	}

	/// <inheritdoc/>
	public double HssFyReduction(IMatSteel mat, double thick)
	{
		double fy = mat.GetFy(thick);
		// Bands are inclusive at the upper edge: fy 360e6 gives 1, 400e6 gives 0.9, 600e6 gives
		// 0.8.
		if (fy <= 360e6)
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
	public double SeismicHardening(IMaterial mat, double defValue, bool useCalcValue)
	{
		// no change in code
		return defValue;
	}

	/// <inheritdoc/>
	public double WeldSigmaLimit(IWeldData weldData) => 0.67 * weldData.Fuw * this.steelSettings.Calculation.Analysis.CodeFactors.WeldPhiw;

	/// <inheritdoc/>
	public double HardeningCoefficient(double defValue) => 0.75;

	/// <inheritdoc/>
	public double WeldClwFactor() => 1.0;

	/// <inheritdoc/>
	public double WsMax(IWeld weld, double sigmaY, double epl, double sigmaLim, double steelFu, double weldFu)
	{
		// When the settings switch is on, the limit scales with steelFu / weldFu: 450 / 490 gives
		// 0.918 for PJP welds and 0.918 / 0.707 ≈ 1.299 otherwise. A weldFu of zero yields
		// infinity, not an exception. When the switch is off, the limit is a flat 1.6.
		if (this.steelSettings.Calculation.Analysis.AnalysisGeneral.BaseMetalCapacityAtFusionFace)
		{
			double koefPomer = steelFu / weldFu;
			double ret = 0;
			if (weld.WeldType.IsPJP())
			{
				ret = 1.0 * koefPomer;
			}
			else
			{
				ret = (1.0 / 0.707) * koefPomer;
			}

			return ret;
		}
		else
		{
			return 1.6;
		}
	}

	/// <inheritdoc/>
	public IMaterial GetCriticalMaterial(IWeld wld)
	{
		return wld.Material;
	}

	/// <inheritdoc/>
	public double MrdAnchor(double d, IConnector connector)
	{
		double W1 = SyneLin.ConnectionCalculator.Helpers.ConnectorCalculatorHelper.GetConnectorPlasticSectionModulus(d);
		// Plastic modulus from d, times fy and StructuralSteelPhi.
		return this.GetMaterialSafetyFactorForYieldStrength() * connector.Properties.fy * W1;
	}

	/// <inheritdoc/>
	public int Wtype(IWeld weld)
	{
		// Returns 3 when no directional strength increase applies to the weld, otherwise 2.
		if (!GenericCalculatorCAN.UseDirectionalStrengthIncreaseForWeld(weld.ToOpenWeld()))
		{
			return 3;
		}

		// resultant forces
		return 2;
	}

	/// <inheritdoc/>
	public double WtypeC1(IWeldData weldData)
	{
		return 1.0;
	}

	/// <inheritdoc/>
	public double WtypeC2(IWeldData weldData)
	{
		return 1.0;
	}

	/// <inheritdoc/>
	public int Mtype() => 2; // F ultimate

	/// <inheritdoc/>
	public double SizeFactorCoeff(double sizeFactor) => 1.0;

	/// <inheritdoc/>
	public double GetDesignYieldStrength(IMatSteel material, double plateThickness)
	{
		ArgumentNullException.ThrowIfNull(material, nameof(material));

		// Because the factor ignores material and thickness here, the result is GetFy(thickness) ×
		// StructuralSteelPhi.
		return material.GetFy(plateThickness) * this.GetMaterialSafetyFactorForYieldStrength(material, plateThickness);
	}

	/// <inheritdoc/>
	public double GetMaterialSafetyFactorForYieldStrength(IMatSteel material, double plateThickness)
	{
		return this.GetMaterialSafetyFactorForYieldStrength();
	}

	private double GetMaterialSafetyFactorForYieldStrength()
	{
		return this.steelSettings.Calculation.Analysis.CodeFactors.StructuralSteelPhi;
	}

	/// <inheritdoc/>
	public void UpdateFrictionData(IPBush20 pbush, IMeshSetup meshSetup)
	{
		// nothing
	}

	/// <inheritdoc/>
	public double AnchorShearResistance(BoltData boltData, IConnector connector, IOpenAnchorGrid anchorGrid) => 0.6 * this.steelSettings.Calculation.Analysis.CodeFactors.BoltsPhib * connector.Properties.ConnectorTensileArea * connector.Properties.fu;

	/// <inheritdoc/>
	public bool IsQuadLinearMaterialModel() => false;
}
