/*
 * Supplies the Indian-code values that the analysis model creator asks for through ICodeBridge,
 * built from SteelIND settings. The constructor copies the partial factors gammaMb, gammaMf and
 * gammaM0 from the settings once. The bolt and anchor methods then combine those factors with
 * GenericCalculatorIS formulas. Many other members return fixed values such as 1.0, or hand back
 * their default argument. UpdateFrictionData is the only member that writes to another object: it
 * sets the friction fields of a spring element from the mesh setup.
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
using CI.StructModel.Libraries.CrossSection;
using CI.Geometry3D;
using CI.Geometry3D.LCS;
using CI.StructModel.Libraries.CrossSection.SteelCrossSection;
using CI.StructModel.Libraries.Material;
using CI.StructModel.Libraries.Material.IND;
using PrideZa.FEM.Settings;
using SyneLin.Connections;

namespace AnalysisModelCreatorConnection
{
	public class CodeBridgeIND : ICodeBridge
    {
        /// <summary>
        /// Kept because GetMaterialSafetyFactorForYieldStrength reads GammaM0 through it on every
        /// call instead of using the cached gammaM0.
        /// </summary>
        private readonly SteelIND steelSettings;

        private readonly double gammaMb;

        private readonly double gammaMf;

        private readonly double gammaM0;

        /// <summary>
        /// Null settings throw at once. The three factors are copied here, so later edits to the
        /// settings object do not reach the methods that use the fields.
        /// </summary>
        public CodeBridgeIND(SteelIND steelSettings)
        {
            ArgumentNullException.ThrowIfNull(steelSettings);
            this.steelSettings = steelSettings;
            this.gammaMb = steelSettings.Calculation.Analysis.CodeFactors.GammaMb;
            this.gammaMf = steelSettings.Calculation.Analysis.CodeFactors.GammaMf;
            this.gammaM0 = steelSettings.Calculation.Analysis.CodeFactors.GammaM0;
        }

        public double BoltPreloadForce(BoltData boltData, double frictionCoeff)
        {
            // The friction coefficient does not enter the result; the force depends only on the
            // bolt's Fub and the tensile area of its connector.
            return GenericCalculatorIS.GetPreloadedForce(boltData.Fub, boltData.Connector.Properties.ConnectorTensileArea);
        }

        public double BoltShearResistance(BoltData boltData, IConnector connector, IOpenConnectorGrid connectorGrid)
        {
            var boltPr = connector.Properties;

            // Whether the grid's shear plane passes through the thread decides how the connector's
            // tensile and gross areas enter the shear area.
            var shearAreaDimensionless = GenericCalculatorIS.GetShearArea(boltPr.ConnectorTensileArea, boltPr.ConnectorGrossArea, connectorGrid.ShearPlaneThread);
            var resCoeff = GenericCalculatorIS.NominalShearCapacity(boltPr.fu, shearAreaDimensionless);

            // f2 is derived from the grip length of the grid's connected parts, related to the
            // bolt diameter.
            double f2 = GenericCalculatorIS.GetGripLengthReductionFactor(
                GenericCalculatorIS.GetGripLength(
                    connectorGrid.ConnectedParts), boltPr.Diameter);
            // Packing thickness comes from the filler plates listed on boltData, while the bolt
            // properties above come from the connector argument.
            var packingReductionFactor = GenericCalculatorIS.GetPackingReductionFactor(ConnectorCalculatorHelper.GetPackingThickness(connectorGrid.ConnectedParts, boltData.FillerPlatesIDs));

            return GenericCalculatorIS.BoltShearResistance(
                resCoeff,
                gammaMb,
                f2,
                packingReductionFactor);
        }

        public double BoltTensionResistance(BoltData boltData)
        {
            // Preloaded bolts use gammaMf with gammaM0; all other bolts use gammaMb with gammaM0.
            if (boltData.IsPreloadedBolt)
                return GenericCalculatorIS.PreloadedBoltTensionResistance(boltData.Connector, gammaMf, gammaM0);
            else
                return GenericCalculatorIS.BoltTensionResistance(boltData.Connector, gammaMb, gammaM0);
        }

        public double AnchorTensionResistance(BoltData boltData, IOpenAnchorGrid anchorGrid, IConnector connector)
        {
            // The characteristic resistance uses Fub and the tension area, and the partial factor
            // is derived from Fyb and Fub.
            var anchorResistanceCharacteristic = GenericCalculatorIS.AnchorTensionResistanceCharacteristic(boltData.Fub, boltData.TensionArea);
            var partialSafetyFactorForAnchorTensionResistance = GenericCalculatorIS.PartialSafetyFactorForAnchorTensionResistance(boltData.Fyb, boltData.Fub);

            return GenericCalculatorIS.AnchorDesignResistance(anchorResistanceCharacteristic, partialSafetyFactorForAnchorTensionResistance);
        }

        public double HorizontalTyingCoeffMu()
        {
            return 1.0;
        }

        public double CapacityCoefficient(IMaterial mat, bool appOver, DissipativeZoneSetting dz)
        {
            // Starts at 1.0 and changes only when overstrength is applied to an IND steel with
            // GammaOVfy of at least 1. For example, GammaOVfy 1.25 gives 1.25, while 0.95, or
            // appOver false, gives 1.0.
            double ret = 1.0;
            if (appOver)
            {
                if (mat is IMatSteelIND matR && matR.GammaOVfy >= 1)
                {
                    ret *= matR.GammaOVfy;
                }
            }
            return ret;
        }

        public double HssFyReduction(IMatSteel mat, double thick)
        {
            // Bands on the yield strength for the given thickness, with inclusive upper bounds: fy
            // 355e6 gives 1.0, 420e6 gives 0.9, 500e6 gives 0.86 and 600e6 gives 0.8.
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

        public double ConcreteFc(IMatConcrete matConcrete)
        {
            // A missing concrete material yields 0 instead of throwing.
            if (matConcrete == null)
                return 0;
            return matConcrete.Fc;
        }

        /// <summary>
        /// EC3 identical values
        /// </summary>
        public double FactorPreloadBoltFrictionSide(BoltData boltData, double frictionCoeff)
        {
            return 1.0;
        }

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
            alpha = 1;
            gamma = 1;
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
        /// zemm3 is built from the elastic section modulus of the thread-reduced diameter and fu.
        /// AnchorDesignResistance then combines it with a partial factor taken from the connector's
        /// fy and fu.
        /// </summary>
        public double MrdAnchor(double connectorDiameterReducedByThread, IConnector connector)
        {
            //EN1993-1-8 6.2.6.8.2 elastic section modulus - double angle
            var zemm3 = GenericCalculatorIS.AnchorBendingResistanceCharacteristic(
                ConnectorCalculatorHelper.GetConnectorElasticSectionModulus(connectorDiameterReducedByThread),
                connector.Properties.fu);

            var partialSafetyFactorForAnchorShearResistance = GenericCalculatorIS.PartialSafetyFactorForAnchorShearResistance(connector.Properties.fy, connector.Properties.fu);

            return GenericCalculatorIS.AnchorDesignResistance(zemm3, partialSafetyFactorForAnchorShearResistance);
        }

        /// <summary>
        /// Same value that UpdateFrictionData writes into IPBush20.Mtype.
        /// </summary>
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

        public double WeldSigmaLimit(IWeldData weldData)
        {
            // Fuw is divided by sqrt(3) times 1.25, about 2.165, so Fuw 410e6 gives about 189.4e6.
            return weldData.Fuw / (Math.Sqrt(3) * 1.25);
        }

        public double WsMax(IWeld weld, double sigmaY, double epl, double sigmaLim, double steelFu, double weldFu)
        {
            return 1;
        }

        public int Wtype(IWeld weld)
        {
            return 3;
        }

        public double WtypeC1(IWeldData weldData)
        {
            return 1.0;
        }

        /// <summary>
        /// IND returns 1.0 for C1 and 3.0 for C2, whereas the RUS bridge returns 1 for both.
        /// </summary>
        public double WtypeC2(IWeldData weldData)
        {
            return 3.0;
        }

        public double SizeFactorCoeff(double sizeFactor)
        {
            return 1.0;
        }

        public double GetDesignYieldStrength(IMatSteel material, double plateThickness)
        {
            ArgumentNullException.ThrowIfNull(material);
            // fy for the thickness times 1/GammaM0; for example, fy 250e6 with GammaM0 1.1 gives
            // about 227.3e6.
            return material.GetFy(plateThickness) * GetMaterialSafetyFactorForYieldStrength(material, plateThickness);
        }

        public double GetMaterialSafetyFactorForYieldStrength(IMatSteel material, double plateThickness)
        {
            // Reads GammaM0 from the settings at call time, so every material and thickness gets
            // the same factor.
            return 1.0 / steelSettings.Calculation.Analysis.CodeFactors.GammaM0;
        }

        public void UpdateFrictionData(AnalysisModel.IPBush20 pbush, AnalysisModel.IMeshSetup meshData)
        {
            // Mmm and Mtype get fixed values and Fric is switched off. FLS is derived from the
            // Fpre and Mu already on pbush, so those must be set before this call. For example,
            // Fpre 100e3, Mu 0.3 and ServiceFactor_Mf 1.25 give FLS 24e3.
            pbush.Mmm = 1.01;
            pbush.Mtype = 2;
            pbush.Fric = false;
            pbush.FLS = pbush.Fpre * pbush.Mu / meshData.ServiceFactor_Mf;
        }

        public double AnchorShearResistance(BoltData boltData, IConnector connector, IOpenAnchorGrid anchorGrid)
        {
            // t is fixed at 1.0 and combined with the characteristic shear strength from tension
            // area and Fub. The partial factor again comes from Fyb and Fub.
            var t = 1.0;
            var anchorShearStrengthCharacteristic = GenericCalculatorIS.AnchorShearStrengthCharacteristic(boltData.TensionArea, boltData.Fub);
            var anchorShearResistanceCharacteristic = GenericCalculatorIS.AnchorShearResistanceCharacteristic(t, anchorShearStrengthCharacteristic);

            var partialSafetyFactorForAnchorShearResistance = GenericCalculatorIS.PartialSafetyFactorForAnchorShearResistance(boltData.Fyb, boltData.Fub);

            return GenericCalculatorIS.AnchorDesignResistance(anchorShearResistanceCharacteristic, partialSafetyFactorForAnchorShearResistance);
        }

        public bool IsQuadLinearMaterialModel()
        {
            return false;
        }

    }
}
