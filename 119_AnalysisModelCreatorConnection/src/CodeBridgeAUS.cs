using AnalysisModel;
using CI.Connections.CalculationModel.Generic;
using CI.StructModel.CodeEditions;
using CI.StructModel.Libraries.Material;
using CI.StructModel.Libraries.Material.AUS;
using SyneLin.ConnectionCalculator;
using SyneLin.ConnectionCalculator.Helpers;
using SyneLin.ConnectionCalculator.Rules;
using SyneLin.ConnectionCalculator.Rules.Fastener;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;

namespace AnalysisModelCreatorConnection
{
    /// <summary>
    /// Code bridge for AUS standards
    /// </summary>
    public class CodeBridgeAUS : ICodeBridge
    {
        private readonly SteelAUS steelSettings;

        /// <summary>
        /// Initializes a new instance of the <see cref="CodeBridgeAUS"/> class.
        /// </summary>
        /// <param name="steelSettings">The steel settings.</param>
        public CodeBridgeAUS(SteelAUS steelSettings)
        {
            ArgumentNullException.ThrowIfNull(steelSettings, nameof(steelSettings));
            this.steelSettings = steelSettings;
        }

        /// <summary>
        /// Get reduced concrete fc
        /// </summary>
        /// <param name="matConcrete"></param>
        /// <returns></returns>
        public double ConcreteFc(IMatConcrete? matConcrete)
        {
            if (matConcrete is null)
            {
                // A missing concrete material yields 0 rather than an exception.
                return 0;
            }

            return matConcrete.Fc;
        }

        /// <summary>
        /// Shear resistance of the bolt
        /// </summary>
        /// <param name="boltData"></param>
        /// <param name="connector"></param>
        /// <param name="connectorGrid"></param>
        /// <returns></returns>
        public double BoltShearResistance(BoltData boltData, IConnector connector, IOpenConnectorGrid connectorGrid)
        {
            double fub = boltData.Fub;
            double area = boltData.GrossArea;
            if (connectorGrid.ShearPlaneThread)
            {
                // AS 4100:2020 (10.3.5.1 c)
                area = ((1.6300E-05 * Math.Pow(boltData.TensionArea * 1E+06, 2)) + (0.91682 * boltData.TensionArea * 1E+06) - 0.85375) / 1.0000E+06;
            }

            // no limitations for bolt locations, EN 1993-1-8, SS-EN 1993-1-8:2005+AC:2009
            double filRedFactor = GenericCalculatorAUS.BoltShearFillersReductionFactorAUS(connectorGrid.ConnectedParts, boltData.FillerPlatesIDs);
            // Example: fub = 830 MPa, factor 0.8, filler factor 1 and area 224.7 mm² give 0.62 ×
            // 0.8 × 830 MPa × 224.7 mm² ≈ 92.5 kN. The gross area is used only when threads are
            // outside the shear plane.
            return 0.62 * this.steelSettings.Calculation.Analysis.CodeFactors.BoltsInTensionAndShear * filRedFactor * fub * area;
        }

        /// <summary>
        /// Get the coefficient for Vmax, physically it can be between 1 to 1.3
        /// </summary>
        /// <returns></returns>
        public double GetInteractionCoeff() => 1;

        /// <summary>
        /// Get the pre-load force for given bolt fastener
        /// </summary>
        /// <param name="boltData">Bolt data geometry</param>
        /// <param name="frictionCoeff">Friction coefficient</param>
        /// <returns></returns>
        public double BoltPreloadForce(BoltData boltData, double frictionCoeff)
        {
            var minTension = this.GetMinimumPreBoltTension(boltData);
            double holeFactor = GetFactorForDifferentHoleTypes(boltData);
            // Preload is the tabulated minimum tension scaled by the hole factor; frictionCoeff is
            // not used. Example: a 20 mm bolt below 1040 MPa in a short slot gives 0.85 × 145 kN =
            // 123.25 kN.
            return holeFactor * minTension;
        }

        /// <summary>
        /// For standard round hole Kh = 1.0, for over-sized hole and short slotted holes Kh = 0.85 and
        /// for long slotted holes Kh = 0.7.
        /// </summary>
        public static double GetFactorForDifferentHoleTypes(BoltData boltData)
        {
            const double factorPT6f = 0.85;
            double boreHole = boltData.BoreHole;
            var d = boltData.Diameter;
            var maxSlottedFactor = boltData.MaxSlottedSizeFactor;

            // A MaxSlottedSizeFactor above 1 marks an enlarged hole. If factor × bore is at most
            // max(1.33d, d + 10 mm), the factor is 0.85; a longer hole gets 0.7. A factor of 1 or
            // less returns 1.0. Example: d = 20 mm and bore 22 mm with factor 1.3 give 28.6 mm ≤
            // 30 mm, so 0.85. Factor 1.5 gives 33 mm, so 0.7. At d = 36 mm the 1.33d term governs
            // at 47.9 mm.
            if (maxSlottedFactor > 1)
            {
                if (maxSlottedFactor * boreHole <= Math.Max(1.33 * d, d + 1E-2))
                {
                    return factorPT6f;
                }
                else
                {
                    return 0.7;
                }
            }

            return 1.0;
        }

        /// <summary>
        /// Get minimum bolt pre-tension (not used in IOM)
        /// </summary>
        /// <param name="boltData">bolt</param>
        /// <returns>Minimum pretension force</returns>
        protected double GetMinimumPreBoltTension(BoltData boltData)
        {
            // AS 4100: 2020 ,10.3.7
            if (boltData.Fub >= 1040E+6)
            {
                // Diameters in metres are matched by exact double equality, so only the listed
                // literals hit the table. Any other diameter uses tension area × 830 MPa here, or
                // × 600 MPa in the lower table.
                return boltData.Diameter switch
                {
                    0.016 => 130000,
                    0.020 => 205000,
                    0.024 => 295000,
                    0.030 => 465000,
                    0.036 => 680000,
                    _ => boltData.TensionArea * 830E+6
                };
            }

            return boltData.Diameter switch
            {
                0.016 => 95000,
                0.020 => 145000,
                0.024 => 210000,
                0.030 => 335000,
                0.036 => 490000,
                _ => boltData.TensionArea * 600E+6
            };
            //AS 4100-1993, (15.4.6.11)
            //Assume that the 15% overtighten effect has been taken into account in factoring of calculating resistance
        }

        /// <summary>
        /// Get FriSide factor for pre-loaded bolt
        /// </summary>
        /// <param name="boltData">Bolt data geometry</param>
        /// <param name="frictionCoeff">Friction coefficient</param>
        /// <returns>FriSide factor</returns>
        public double FactorPreloadBoltFrictionSide(BoltData boltData, double frictionCoeff)
        {
            // AS 4100: 2020 ,10,3,4.4
            const int fricSide = 1;
            return fricSide;
        }

        /// <summary>
        /// Get pre-load bolt's factor
        /// </summary>
        /// <param name="factorPreloadBolt">Pre-load bolt factor</param>
        /// <param name="boltData">Bolt data geometry</param>
        /// <param name="frictionCoeff">Friction coefficient</param>
        /// <returns>Pre-load bolt's factor</returns>
        public double FactorPreloadBolt(double factorPreloadBolt, BoltData boltData, double frictionCoeff)
        {
            return factorPreloadBolt;
        }

        /// <summary>
        /// Get the bolt tension resistence
        /// </summary>
        /// <param name="boltData"></param>
        /// <returns></returns>
        public double BoltTensionResistance(BoltData boltData)
        {
            // Preloaded bolts take tension resistance as FactorPreloadedBolt × preload, so the
            // hole-type factor also reduces their tension capacity. The 1.0 friction argument has
            // no effect. Other bolts use factor × fub × tension area.
            if (boltData.IsPreloadedBolt)
            {
                return boltData.FactorPreloadedBolt * this.BoltPreloadForce(boltData, 1.0);
            }

            // AS 4100:2020 (10.3.2), (10.3.5.2 c)
            return this.steelSettings.Calculation.Analysis.CodeFactors.BoltsInTensionAndShear * boltData.Fub * boltData.TensionArea;
        }

        /// <summary>
        /// Get the anchor resistance
        /// </summary>
        /// <param name="boltData"></param>
        /// <param name="anchorGrid"></param>
        /// <param name="connector"></param>
        public double AnchorTensionResistance(BoltData boltData, IOpenAnchorGrid anchorGrid, IConnector connector)
        {
            double factorForAnchorsStrength = GenericCalculatorAUS.GetFactorForAnchorTensileResistance(steelSettings.Calculation.Analysis.ConcreteBlock.AnchorTensileCalculation, boltData.Fyb, boltData.Fub, steelSettings);
            return GenericCalculatorAUS.GetAnchorTensileResistance(factorForAnchorsStrength, boltData.TensionArea, boltData.Fub);
        }

        /// <summary>
        /// Get friction factors alpha and gamma for slip resistance calculation
        /// </summary>
        /// <param name="alpha"></param>
        /// <param name="gamma"></param>
        public void GetFrictionFactors(out double alpha, out double gamma)
        {
            // AS 4100:2020, 10.3.4.4
            alpha = 1;
            gamma = 1;
        }

        /// <summary>
        /// Get parameter for horizontal tying capacity V
        /// </summary>
        /// <returns>Modifing coefficient for horizontTyingCoeffMu</returns>
        public double HorizontalTyingCoeffMu()
        {
            return 1;
        }

        /// <summary>
        /// Get capacity coeficient for difference steel grades
        /// </summary>
        /// <param name="mat"></param>
        /// <param name="appOver"></param>
        /// <param name="dz"></param>
        /// <returns>Capacity coefficient</returns>
        public double CapacityCoefficient(IMaterial mat, bool appOver, DissipativeZoneSetting dz)
        {
            // AS 4100:2020
            double res = 1;
            if (appOver)
            {
                var matAUS = mat as IMatSteelAUS;
                if (matAUS != null)
                {
                    if (matAUS.PhiOMFy >= 1.0)
                    {
                        // The result changes only when appOver is set and the material is an AUS
                        // steel with PhiOMFy of at least 1; it then becomes 0.9 × PhiOMFy, so 1.2
                        // gives 1.08. Every other case returns 1, and dz is not used.
                        res = 0.9 * matAUS.PhiOMFy;
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Get HSS yielding strenght reduction for thick plate
        /// </summary>
        /// <param name="mat">Current material</param>
        /// <param name="thick">Plate thickness</param>
        /// <returns>HSS stress reduction coefficient</returns>
        public double HssFyReduction(IMatSteel mat, double thick)
        {
            // AS 4100:2020
            double fy = mat.GetFy(thick);
            // These are the same bands as the AISC bridge except that the first limit is 355 MPa,
            // so fy between 355 and 360 MPa gets 0.9 here. Example: fy = 500 MPa returns 0.86.
            if (fy <= 3.55e8)
            {
                return 1;
            }
            if (fy <= 4.6e8)
            {
                return 0.9;
            }
            if (fy <= 5.5E8)
            {
                return 0.86;
            }

            return 0.8;
        }

        /// <summary>
        /// Get hardening factor for seismic analysis
        /// </summary>
        /// <param name="mat"></param>
        /// <param name="defValue"></param>
        /// <param name="useCalcValue"></param>
        /// <returns>Hardening factor for seismic analysis</returns>
        public double SeismicHardening(IMaterial mat, double defValue, bool useCalcValue)
        {
            // defValue is returned regardless of material or useCalcValue.
            return defValue;
        }

        /// <summary>
        /// Get design shear strenght on fillet weld metal
        /// </summary>
        /// <param name="weldData">Weld data</param>
        /// <returns>Design shear strenght</returns>
        public double WeldSigmaLimit(IWeldData weldData)
        {
            // Example: Fuw = 490 MPa with a factor of 0.8 gives 235.2 MPa.
            return 0.6 * weldData.Fuw * steelSettings.Calculation.Analysis.CodeFactors.Welds;
        }

        /// <summary>
        /// Get material hardening coefficient for austenitic steel
        /// </summary>
        /// <param name="defValue">Default value</param>
        /// <returns></returns>
        public double HardeningCoefficient(double defValue)
        {
            // EN-1993
            return 0.97;
        }

        /// <summary>
        /// Get weld Clw coeficient
        /// </summary>
        /// <returns>Weld Clw coeficient</returns>
        public double WeldClwFactor()
        {
            // AS 4100:2020, SAC
            return 1;
        }

        /// <summary>
        /// Get size factor Ws_max - limitation for welds
        /// </summary>
        /// <param name="sigmaY">Actual stress rearched with Mplus, Mminus</param>
        /// <param name="epl">Actual elastic area moment at plate</param>
        /// <param name="sigmaLim">Design tension yielding stress without any safety coefficients</param>
        /// <param name="steelFu">Ultimate strenght of steel</param>
        /// <param name="weldFu">Ultimate strenght of weld</param>
        /// <returns>Weld size limitation</returns>
        public double WsMax(IWeld weld, double sigmaY, double epl, double sigmaLim, double steelFu, double weldFu)
        {
            // AS 4100:2020, SAC
            return 1.6;
        }

        /// <summary>
        /// Get critical material - where one plate should yield or weld cieates throw. For EN1993 the weld material should be found as critical. 
        /// </summary>
        /// <param name="wld">Currently processed Weld</param>
        /// <returns>Critical Material</returns>
        public IMaterial GetCriticalMaterial(IWeld wld)
        {
            // AS 4100:2020, SAC
            return wld.Material;
        }

        /// <summary>
        /// Calculate Mrd in plate coresponds with anchor grid
        /// </summary>
        /// <param name="d">Anchor effective length</param>
        /// <param name="connector">connector</param>
        /// <returns>Mrd plastic capacity moment</returns>
        public double MrdAnchor(double d, IConnector connector)
        {
            double wpl = ConnectorCalculatorHelper.GetConnectorPlasticSectionModulus(d);
            return GetMaterialSafetyFactorForYieldStrength() * connector.Properties.fy * wpl;
        }

        /// <summary>
        /// Get general weld type
        /// </summary>
        /// <param name="weld">weld</param>
        /// <returns>PointNotCritical, FilletPerpToAxis, FilletParToAxis, or FilletPerpOrPar</returns>
        public int Wtype(IWeld weld)
        {
            // AS 4100:2020, SAC
            return 3; 
        }

        /// <summary>
        /// Get WTypeC1 for getWeldCoefficient
        /// </summary>
        /// <param name="weldData"></param>
        /// <returns></returns>
        public double WtypeC1(IWeldData weldData)
        {
            // AS 4100:2020
            return 1;
        }

        /// <summary>
        /// Get WTypeC2 for getWeldCoefficient
        /// </summary>
        /// <param name="weldData"></param>
        /// <returns></returns>
        public double WtypeC2(IWeldData weldData)
        {
            // AS 4100:2020
            return 1;
        }

        /// <summary>
        /// Get MomentType for GetAsMAndMArrays
        /// </summary>
        /// <returns></returns>
        public int Mtype()
        {
            return 2; // Plastic
        }

        /// <summary>
        /// Get size factor coefficient
        /// </summary>
        /// <param name="sizeFactor"></param>
        public double SizeFactorCoeff(double sizeFactor)
        {
            return 1;
        }

        /// <summary>
        /// Gets the material yield strength value used in elastic and 2xDer limit state checks.
        /// </summary>
        /// <param name="material"></param>
        /// <param name="plateThickness"></param>
        /// <returns></returns>
        public double GetDesignYieldStrength(IMatSteel material, double plateThickness)
        {
            ArgumentNullException.ThrowIfNull(material, nameof(material));
            return material.GetFy(plateThickness) * this.GetMaterialSafetyFactorForYieldStrength(material, plateThickness);
        }

        /// <summary>
        /// Gets material safety factor for yield strength.
        /// </summary>
        /// <returns></returns>
        public double GetMaterialSafetyFactorForYieldStrength(IMatSteel material, double plateThickness)
        {
            return this.GetMaterialSafetyFactorForYieldStrength();
        }

        private double GetMaterialSafetyFactorForYieldStrength()
        {
            // One settings factor applies to every material and thickness. It also scales
            // MrdAnchor and GetDesignYieldStrength.
            return steelSettings.Calculation.Analysis.CodeFactors.StructuralSteelPlyInBearing;
        }

        /// <summary>
        /// UpdateFrictionData
        /// </summary>
        /// <param name="pbush"></param>
        /// <param name="meshSetup"></param>
        public void UpdateFrictionData(IPBush20 pbush, IMeshSetup meshSetup)
        {
            // AS 4100-2020
            pbush.Mmm = 1.01;
            pbush.Mtype = 3;
            // Fric is cleared while FLS and Uls are derived from the preload below.
            pbush.Fric = false;
            // FLS must be set before du, which reads it. Example: Fpre = 100 kN and Mu = 0.35 give
            // FLS = 34.3 kN. With KS = 1E+08 N/m, du = 0.343 mm and Uls ≈ 1.03 mm. A zero KS makes
            // du and Uls infinite.
            pbush.FLS = pbush.Fpre * pbush.Mu * 0.98;
            double du = pbush.FLS / pbush.KS;
            pbush.Uls = 3 * du;
        }

        /// <summary>
        /// Get the anchor shear resistance
        /// </summary>
        /// <param name="boltData"></param>
        /// <param name="connector"></param>
        /// <param name="anchorGrid"></param>
        /// <returns></returns>
        public double AnchorShearResistance(BoltData boltData, IConnector connector, IOpenAnchorGrid anchorGrid)
        {
            return connector.Properties.ConnectorTensileArea * connector.Properties.fu;
        }

        /// <summary>
        /// Is QuadLinear MaterialModel
        /// </summary>
        /// <returns></returns>
        public bool IsQuadLinearMaterialModel()
        {
            // This is always false regardless of settings, whereas the AISC bridge reads the
            // analysis material model.
            return false;
        }
    }
}
