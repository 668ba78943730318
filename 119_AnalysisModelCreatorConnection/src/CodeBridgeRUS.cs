/*
 * Implements ICodeBridge for SteelRU settings, mostly by delegating to GenericCalculatorSNIP. It
 * caches no factors: each method that needs the service factor gammaC reads it from the settings
 * when called. The friction-side preload factor chains two helpers. GetSlipResistanceGammaB scans
 * all connectors for preloaded bolts on common plates, and GetBoltTighteningCoeff uses the hole
 * clearance and the preloaded-bolt load type from the settings. Members that need RUS material
 * types throw ArgumentException for any other material.
 */
using System;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes.SteelTypes;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Data;
using SyneLin.ConnectionCalculator.Rules;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using SyneLin.ConnectionCalculator;
using SyneLin.ConnectionCalculator.Helpers;
using PrideZa.GeneralModel.Materials.SteelTypes;
using CI.StructModel.Libraries.CrossSection;
using CI.Geometry3D;
using CI.StructModel.Libraries.CrossSection.SteelCrossSection;
using PrideZa.FEM.Settings;
using CI.StructModel.Libraries.Material.RUS;
using CI.StructModel.Libraries.Material;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models.RUS;

namespace AnalysisModelCreatorConnection
{
	public class CodeBridgeRUS : ICodeBridge
    {
        /// <summary>
        /// Factors are read through this reference at call time, so changes to the settings object
        /// show up in later calls.
        /// </summary>
        private readonly SteelRU steelSettings;

        public CodeBridgeRUS(SteelRU steelSettings)
        {
            ArgumentNullException.ThrowIfNull(steelSettings);
            this.steelSettings = steelSettings;
        }

        public double ConcreteFc(IMatConcrete matConcrete)
        {
            if (matConcrete == null)
                return 0;
            return matConcrete.Fc;
        }

        public double BoltShearResistance(BoltData boltData, IConnector connector, IOpenConnectorGrid connectorGrid)
        {
            // The resistance depends on the number of fasteners in the grid and the bolt assembly
            // name, as well as on strength, gross area and gammaC.
            var serviceFactorGammaC = steelSettings.Calculation.Analysis.CodeFactors.ServiceFactorGammaC;
            return GenericCalculatorSNIP.BoltShearResistance(
                                                boltData.Fyb,
                                                boltData.Fub,
                                                connector.Properties.BoltAssemblyName,
                                                connectorGrid.Fasteners.Count,
                                                boltData.GrossArea,
                                                serviceFactorGammaC);
        }

        public double GetInteractionCoeff()
        {
            return 1.0;
        }

        public double BoltPreloadForce(BoltData boltData, double frictionCoeff)
        {
            // Uses the tension area stored on boltData; frictionCoeff does not enter the result.
            return GenericCalculatorSNIP.GetPreloadedForce(boltData.Fub, boltData.TensionArea);
        }

        public double GetBoltTighteningCoeff(double boreHole, double diameter, double slipResCoeff)
        {
            var preloadedBoltsLoadType = steelSettings.Calculation.Analysis.AnalysisGeneral.PreloadedBoltsLoadType;
            // The first argument is the hole clearance; for example, hole 0.022 and diameter 0.020
            // give 0.002.
            return GenericCalculatorSNIP.GetBoltTighteningCoeff(boreHole - diameter,
                                             preloadedBoltsLoadType, slipResCoeff);
        }

        protected double GetMinimumPreBoltTension(BoltData boltData)
        {
            // Diameters are matched by exact double equality. 0.016, 0.020, 0.024, 0.030 and 0.036
            // return the fixed values, and any other diameter, including one off by rounding,
            // returns TensionArea times 600e6; a tension area of 1e-4 gives 60000.
            switch (boltData.Diameter)
            {
                case 0.016: return 95000;
                case 0.020: return 145000;
                case 0.024: return 210000;
                case 0.030: return 335000;
                case 0.036: return 490000;
                default: return boltData.TensionArea * 600e6;
            }
        }

        private double GetSlipResistanceGammaB(BoltData boltData)
        {
            // Starts at 1.0 and keeps the smallest service factor found, so factors above 1 never
            // raise it. Bolt data with no connector on common plates gives 1.0.
            double gammaB = 1.0;

            int numberOfPreBolts;
            foreach (var conn in boltData.AllConnectors.Values)
            {
                // Connectors for which the helper reports no common-plate bolt count are skipped.
                if (GenericCalculatorSNIP.GetNumberOfPreBoltsOnCommonPlates(conn.UniqueId, boltData.AllConnectedPlatesConnector, out numberOfPreBolts))
                {

                    double localGammaB = GenericCalculatorSNIP.GetFrictionJointServiceFactor(numberOfPreBolts);

                    if (localGammaB < gammaB)
                    {
                        gammaB = localGammaB;
                    }
                }
            }
            return gammaB;
        }

        public double FactorPreloadBoltFrictionSide(BoltData boltData, double frictionCoeff)
        {
            double gammaB = GetSlipResistanceGammaB(boltData);

            double boltTighteningCoeff = GetBoltTighteningCoeff(boltData.BoreHole, boltData.Diameter, frictionCoeff);

            double serviceFactorGammaC = steelSettings.Calculation.Analysis.CodeFactors.ServiceFactorGammaC;
            // For example, gammaB 0.9, gammaC 1.0 and a tightening coefficient of 1.1 give about
            // 0.818.
            return gammaB * serviceFactorGammaC / boltTighteningCoeff;
        }

        public double FactorPreloadBolt(double factorPreloadBolt, BoltData boltData, double frictionCoeff)
        {
            return 1;
        }

        public double BoltTensionResistance(BoltData boltData)
        {
            // Preloaded bolts take 0.7 times Fub times the tension area without gammaC, so Fub
            // 1100e6 and area 245e-6 give 188650. All other bolts go through the SNIP formula with
            // gammaC.
            if (boltData.IsPreloadedBolt)
                return boltData.Fub * boltData.TensionArea * 0.7;
            double serviceFactorGammaC = steelSettings.Calculation.Analysis.CodeFactors.ServiceFactorGammaC;
            return GenericCalculatorSNIP.BoltTensionResistance(boltData.Fub, boltData.TensionArea, serviceFactorGammaC);
        }

        public double AnchorTensionResistance(BoltData boltData, IOpenAnchorGrid anchorGrid, IConnector connector)
        {
            // Anchors follow the bolt rule, including the preloaded branch when IsPreloadedBolt is
            // set.
            return BoltTensionResistance(boltData);
        }

        public void GetFrictionFactors(out double alpha, out double gamma)
        {
            alpha = 1;
            gamma = 1;
        }

        public double WsMax(IWeld weld, double sigmaY, double epl, double sigmaLim, double steelFu, double weldFu)
        {
            // The result scales linearly with the ratio steelFu/weldFu.
            return 1.4144271570014144 * (steelFu / weldFu);
        }

        public double HorizontalTyingCoeffMu()
        {
            return 1.0;
        }

        public double CapacityCoefficient(IMaterial mat, bool appOver, DissipativeZoneSetting dz)
        {
            double ret = 1.0;
            if (appOver)
            {
                // Only RUS steel contributes GammaOVfy; any other material, or appOver false,
                // yields 1.0.
                if (mat is IMatSteelRUS matR && matR.GammaOVfy >= 1)
                {
                    ret *= matR.GammaOVfy;
                }
            }
            return ret;
        }

        public double HssFyReduction(IMatSteel mat, double thick)
        {
            var fy = mat.GetFy(thick);
            if (fy <= 355E6)
                return 1.0;
            else if (fy <= 460E6)
                return 0.9;
            else if (fy <= 550E6)
                return 0.86;
            else
                return 0.8;
        }

        public double SeismicHardening(IMaterial mat, double defValue, bool useCalcValue)
        {
            return defValue;
        }

        public double WeldSigmaLimit(IWeldData weldData)
        {
            // Only RUS welding material is accepted. The limit combines weld and parent metal
            // strength, weld size and length, welding type and position, and gammaC.
            if (weldData.Weld.Material.WeldingMaterial is IWeldingMaterialRUS mat)
            {
                double serviceFactorGammaC = steelSettings.Calculation.Analysis.CodeFactors.ServiceFactorGammaC;
                return GenericCalculatorSNIP.WeldLimitResistance(weldData.Fuw, weldData.ConnectedMatFu, 
                    weldData.Size, weldData.Length, mat.WeldingType, mat.GetWeldPosition(), serviceFactorGammaC);
            }
            throw new ArgumentException("Invalid weld material", nameof(weldData));
        }

        public double HardeningCoefficient(double defValue)
        {
            // Returns 0.97 whatever defValue is passed, whereas the IND bridge returns defValue.
            return 0.97;
        }

        public IMaterial GetCriticalMaterial(IWeld wld)
        {
            return wld.Material; ;
        }

        public double MrdAnchor(double d, IConnector connector)
        {
            //SP16.13330.2011 13.1.9 plastic section modulus - double angle
            var wpl = ConnectorCalculatorHelper.GetConnectorPlasticSectionModulus(d);
            // 0.8 times fy times the plastic section modulus of d, with no separate partial
            // factor.
            return 0.8 * connector.Properties.fy * wpl;
        }

        public int Wtype(IWeld weld)
        {
            return 3;
        }

        public double WtypeC1(IWeldData weldData)
        {
            // Both weld type constants are 1 here, whereas the IND bridge uses 1 and 3.
            return 1;
        }

        public double WtypeC2(IWeldData weldData)
        {
            return 1;
        }

        public int Mtype()
        {
            return 2;
        }

        public double WeldClwFactor()
        {
            return 1.0;
        }

        public double SizeFactorCoeff(double sizeFactor)
        {
            return 1.0;
        }

        public double GetDesignYieldStrength(IMatSteel material, double plateThickness)
        {
            ArgumentNullException.ThrowIfNull(material);
            // After the null check, non-RUS materials throw through the factor below.
            return material.GetFy(plateThickness) * GetMaterialSafetyFactorForYieldStrength(material, plateThickness);
        }

        public double GetMaterialSafetyFactorForYieldStrength(IMatSteel material, double plateThickness)
        {
            if (material is not IMatSteelRUS matSteelRU)
            {
                throw new ArgumentException("Expected IMatSteelRUS, got " + material.GetType().Name, nameof(material));
            }
            // gammaC divided by the material's GammaM; for example, gammaC 1.0 and GammaM 1.025
            // turn fy 345e6 into about 336.6e6.
            return steelSettings.Calculation.Analysis.CodeFactors.ServiceFactorGammaC / matSteelRU.GammaM;
        }

        public void UpdateFrictionData(AnalysisModel.IPBush20 pbush, AnalysisModel.IMeshSetup meshSetup)
        {
            // default values are correct
        }
        /// <summary>
        /// Calculates the shear resistance of an anchor bolt.
        /// Based on SNIP code.
        /// </summary>
        public double AnchorShearResistance(BoltData boltData, IConnector connector, IOpenAnchorGrid anchorGrid)
        {
            // The connector's tensile area times its fu, taken from the connector properties with
            // no safety factor.
            return connector.Properties.ConnectorTensileArea * connector.Properties.fu;
        }

        public bool IsQuadLinearMaterialModel()
        {
            return false;
        }

    }
}
