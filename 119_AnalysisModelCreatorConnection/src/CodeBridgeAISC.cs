using AnalysisModel;
using CI.StructModel.Libraries.Material.American;
using SyneLin.ConnectionCalculator;
using SyneLin.ConnectionCalculator.Helpers;
using SyneLin.ConnectionCalculator.Rules;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using CI.Connections.CalculationModel.Generic;
using CI.StructModel.CodeEditions;
using CI.StructModel.Libraries.Material;
using SyneLin.ConnectionCalculator.Rules.Fastener;
using SyneLin.Connections.Data;
using CI.Connections.Data;

namespace AnalysisModelCreatorConnection
{
    /// <summary>
    /// Code bridge for AISC subcodes (LRFD and ASD).
    /// </summary>
    public class CodeBridgeAISC : ICodeBridge
    {
        private readonly SteelUS steelSettings;
        private readonly SteelCodeEdition subcode;
        private readonly double phiTensileShear; // load and resistance factor design
        private readonly double phiSlipResistance;
        private readonly double phiFilletWelds;
        private readonly double omegaTensileShear; // allowable strength design factors
        private readonly double omegaSlipResistance;
        private readonly double omegaFilletWelds;

        /// <summary>
        /// Initializes a new instance of the <see cref="CodeBridgeAISC"/> class.
        /// </summary>
        /// <param name="steelSettings">The steel settings.</param>
        /// <param name="codeEditionData">The code edition data.</param>
        public CodeBridgeAISC(SteelUS steelSettings, ICodeEditionData codeEditionData)
        {
            ArgumentNullException.ThrowIfNull(steelSettings, nameof(steelSettings));
            ArgumentNullException.ThrowIfNull(codeEditionData, nameof(codeEditionData));
            this.steelSettings = steelSettings;
            this.subcode = codeEditionData.SteelEdition;

            // The constructor fills either the phi factors or the omega factors, never both. The
            // other set stays 0, so an LRFD instance must not use an omega field and an ASD
            // instance must not use a phi field. Any edition that is neither LRFD nor ASD throws
            // here, so no instance exists for it.
            if (subcode.IsLRFD())
            {
                phiTensileShear = steelSettings.Calculation.Analysis.CodeFactors.LRFD.TensileAndShearStrengthBolts;
                phiSlipResistance = steelSettings.Calculation.Analysis.CodeFactors.LRFD.SlipResistantJoint;
                phiFilletWelds = steelSettings.Calculation.Analysis.CodeFactors.LRFD.FilletWelds;
                return;
            }
            if (subcode.IsASD())
            {
                omegaTensileShear = steelSettings.Calculation.Analysis.CodeFactors.ASD.TensileAndShearStrengthBolts;
                omegaSlipResistance = steelSettings.Calculation.Analysis.CodeFactors.ASD.SlipResistantJoint;
                omegaFilletWelds = steelSettings.Calculation.Analysis.CodeFactors.ASD.FilletWelds;
                return;
            }

            throw new ArgumentOutOfRangeException(nameof(codeEditionData), subcode, "Incorrect codeEditionData");
        }

        /// <summary>
        /// Get reduced concrete fc
        /// </summary>
        /// <param name="matConcrete">The mat concrete.</param>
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
        /// <param name="boltData">The bolt data.</param>
        /// <param name="connector">The connector.</param>
        /// <param name="connectorGrid">The connector grid.</param>
        /// <returns></returns>
        public double BoltShearResistance(BoltData boltData, IConnector connector, IOpenConnectorGrid connectorGrid)
        {
            var properties = connector.Properties;
            // Fnv depends on whether threads lie in the shear plane. The filler factor comes from
            // the packing thickness of the plates listed in FillerPlatesIDs.
            var nominalStrength = GenericCalculatorAISC.BoltNominalStrength(GenericCalculatorAISC.Fnv(properties.GradeName, properties.fu, connectorGrid.ShearPlaneThread), properties.ConnectorGrossArea);
            var fillerReductionFactor = GenericCalculatorAISC.GetFillerReductionFactor(ConnectorCalculatorHelper.GetPackingThickness(connectorGrid.ConnectedParts, boltData.FillerPlatesIDs));
            if (IsLRFD())
            {
                return GenericCalculatorAISC.BoltShearDesignStrengthLRFD(nominalStrength, phiTensileShear, fillerReductionFactor);
            }
            else if (IsASD())
            {
                return GenericCalculatorAISC.BoltShearAllowableStrengthASD(nominalStrength, omegaTensileShear, fillerReductionFactor);
            }
            else
            {
                throw new InvalidOperationException($"Unhandled subcode: {subcode}");
            }
        }

        /// <summary>
        /// Get the interaction coefficient between normal stress and shear stress
        /// </summary>
        /// <returns></returns>
        public double GetInteractionCoeff() => 1.3;

        /// <summary>
        /// Get the pre-load force for bolt fastener
        /// </summary>
        /// <param name="boltData">Bolt data geometry</param>
        /// <param name="frictionCoeff">Friction coefficient</param>
        /// <returns></returns>
        public double BoltPreloadForce(BoltData boltData, double frictionCoeff)
        {
            var barPreTension = GenericCalculatorAISC.Tb(boltData.Fub, boltData.TensionArea);
            var preloadForce = 0.0;
            if (IsLRFD())
            {
                // Preload is 1.13 × Tb × phi × hf for LRFD and 1.13 × Tb / omega × hf for ASD.
                // Example: Tb = 100 kN, phi = 1.0 and hf = 1 give 113 kN. With omega = 1.5 the ASD
                // value is about 75.3 kN. frictionCoeff is not used.
                preloadForce = 1.13 * barPreTension;
                preloadForce *= phiSlipResistance;
                // The connected plates are read by the connector's UniqueId, so that key must be
                // present before preload is requested.
                preloadForce *= GenericCalculatorAISC.PreloadedSlipResistanceBoltFillersReductionFactorHf(boltData.AllConnectedPlatesConnector[boltData.Connector.UniqueId], boltData.FillerPlatesIDs);
            }
            else if (IsASD())
            {
                preloadForce = 1.13 * barPreTension;
                preloadForce /= omegaSlipResistance;
                preloadForce *= GenericCalculatorAISC.PreloadedSlipResistanceBoltFillersReductionFactorHf(boltData.AllConnectedPlatesConnector[boltData.Connector.UniqueId], boltData.FillerPlatesIDs);
            }
            else
            {
                throw new InvalidOperationException($"Unhandled subcode: {subcode}");
            }

            return preloadForce;
        }

        /// <summary>
        /// Get FriSide factor for pre-loaded bolt
        /// </summary>
        /// <param name="boltData">Bolt data geometry</param>
        /// <param name="frictionCoeff">Friction coefficient</param>
        /// <returns>FriSide factor</returns>
        public double FactorPreloadBoltFrictionSide(BoltData boltData, double frictionCoeff)
        {
            // not used in AISC
            return 1;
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
            // not used in AISC
            return 1;
        }

        /// <summary>
        /// Get the bolt tension resistence
        /// </summary>
        /// <param name="boltData"></param>
        /// <returns></returns>
        public double BoltTensionResistance(BoltData boltData)
        {
            var connectorProps = boltData.Connector.Properties;
            var nominalStrength = GenericCalculatorAISC.BoltNominalStrength(GenericCalculatorAISC.Fnt(connectorProps.GradeName, connectorProps.fu), connectorProps.ConnectorGrossArea);

            if (IsLRFD())
            {
                return GenericCalculatorAISC.DesignStrengthLRFD(nominalStrength, phiTensileShear);
            }
            else if (IsASD())
            {
                return GenericCalculatorAISC.AllowableStrengthASD(nominalStrength, omegaTensileShear);
            }
            else
            {
                throw new InvalidOperationException($"Unhandled subcode: {subcode}");
            }
        }

        /// <summary>
        /// Get the anchor resistance
        /// </summary>
        /// <param name="boltData"></param>
        /// <param name="anchorGrid"></param>
        /// <param name="connector"></param>
        public double AnchorTensionResistance(BoltData boltData, IOpenAnchorGrid anchorGrid, IConnector connector)
        {
            var nominalStrength = GenericCalculatorAISC.GetStraightAnchorTensileStrength(connector.Properties.fy, connector.Properties.fu);

            if (IsLRFD() || IsASD())
            {
                double phi = IsLRFD() ? this.steelSettings.Calculation.Analysis.CodeFactors.LRFD.StrengthReductionFactorForAnchorsInTension : 1.0 / omegaTensileShear;

                if (anchorGrid.AnchorTypeData.IsStraightAnchor() ||
                    anchorGrid.AnchorTypeData.IsWasherPlateOrHookAnchor() ||
                    anchorGrid.AnchorTypeData.IsHeadedStudAnchor())
                {
                    // In tension, headed studs share the straight-anchor formula. Reinforcement
                    // anchors use fy instead of the combined nominal strength, and any other
                    // anchor type throws.
                    return GenericCalculatorAISC.GetStraightAnchorTensionResistance(phi, connector.Properties.ConnectorTensileArea, nominalStrength);
                }
                else if (anchorGrid.AnchorTypeData.IsReinforcementAnchor())
                {
                    return GenericCalculatorAISC.GetReinforcementAnchorTensionResistance(phi, connector.Properties.ConnectorTensileArea, connector.Properties.fy);
                }
                else
                {
                    throw new InvalidOperationException($"Unhandled anchor type: {anchorGrid.AnchorTypeData}");
                }
            }
            else
            {
                throw new InvalidOperationException($"Unhandled subcode: {subcode}");
            }
        }

        /// <summary>
        /// Get friction factors alpha and gamma for slip resistance calculation
        /// </summary>
        /// <param name="alpha"></param>
        /// <param name="gamma"></param>
        public void GetFrictionFactors(out double alpha, out double gamma)
        {
            if (IsLRFD())
            {
                alpha = 1;
                // LRFD passes the reciprocal of phi as gamma and keeps alpha at 1. ASD passes
                // omega directly and raises alpha to 1.5. Example: phi = 1.0 gives alpha 1 and
                // gamma 1, while omega = 1.5 gives alpha 1.5 and gamma 1.5. A zero phi in the
                // settings would make gamma infinite.
                gamma = 1 / phiSlipResistance;
            }
            else if (IsASD())
            {
                alpha = 1.5;
                gamma = omegaSlipResistance;
            }
            else
            {
                throw new InvalidOperationException($"Unhandled subcode: {subcode}");
            }
        }

        /// <summary>
        /// Get hardening factor for seismic analysis
        /// </summary>
        /// <param name="mat"></param>
        /// <param name="defValue"></param>
        /// <param name="useCalcValue"></param>
        /// <returns></returns>
        public double SeismicHardening(IMaterial mat, double defValue, bool useCalcValue)
        {
            if (useCalcValue && mat is IMatSteelASTM matSteelASTM)
            {
                // This is the mean of fy and fu divided by fy, capped at 1.2. Example: fy = 345
                // MPa and fu = 450 MPa give 795/690 ≈ 1.15. fy = 250 MPa and fu = 400 MPa give
                // 1.3, which is clipped to 1.2. Non-ASTM materials, or useCalcValue false, return
                // defValue unchanged.
                double res = (matSteelASTM.fy + matSteelASTM.fu) / (2 * matSteelASTM.fy);

                // Specification for Structural Steel Buildings
                double maxValue = 1.2;
                if (res > maxValue)
                    res = maxValue;

                return res;
            }
            else
            {
                return defValue;
            }
        }

        /// <summary>
        /// Get parameter for horizontal tying capacity V
        /// </summary>
        /// <returns></returns>
        public double HorizontalTyingCoeffMu()
        {
            return 1;
        }

        /// <summary>
        /// Get capacity coeficient for difference steel grades and Ry and Rt-values
        /// </summary>
        /// <param name="mat"></param>
        /// <param name="appOver"></param>
        /// <param name="dz"></param>
        /// <returns></returns>
        public double CapacityCoefficient(IMaterial mat, bool appOver, DissipativeZoneSetting dz)
        {
            const double defaultRyCoefficient = 1.5;
            const double maxRyValue = 1.1;

            // AISC-341-16 appendix P
            var matIom = mat.Name;
            double coefficient = defaultRyCoefficient;
            // The name checks run in order and the first match wins. A name containing both "A36"
            // and "1043" takes 1.5 from the first branch, so reordering the branches changes
            // results. A name that matches nothing keeps the 1.5 default.
            if (matIom.Contains("A36"))
            {
                coefficient = 1.5;
            }
            else if (matIom.Contains("1043") && matIom.Contains("36"))
            {
                coefficient = 1.3;
            }
            else if (matIom.Contains("572") && matIom.Contains("50"))
            {
                coefficient = maxRyValue;
            }
            else if (matIom.Contains("572") && matIom.Contains("55"))
            {
                coefficient = maxRyValue;
            }
            else if (matIom.Contains("588") || matIom.Contains("992"))
            {
                coefficient = maxRyValue;
            }
            else if (matIom.Contains("1043") && matIom.Contains("50"))
            {
                coefficient = 1.2;
            }
            else if (matIom.Contains("529") && matIom.Contains("50"))
            {
                coefficient = 1.2;
            }
            else if (matIom.Contains("529") && matIom.Contains("55"))
            {
                coefficient = maxRyValue;
            }

            // A material Ry of at least 1 replaces the name-table value entirely. An Ry below 1
            // leaves the table value in place.
            if (mat is IMatSteelASTM matSteel)
            {
                if (matSteel.Ry >= 1)
                {
                    coefficient = matSteel.Ry;
                }
            }

            // Without appOver the coefficient is dropped and the result starts at 1. Every
            // non-LRFD edition then divides by 1.5. Example: Ry = 1.1 with appOver gives 1.1 for
            // LRFD and about 0.733 for ASD. Without appOver, ASD gives about 0.667.
            double result = 1.0;
            if (appOver)
            {
                result *= coefficient;
            }

            if (!IsLRFD())
            {
                result /= 1.5; 
            }

            return result;
        }

        /// <summary>
        /// Get HSS yielding strenght reduction for thick plate
        /// </summary>
        /// <param name="mat">Current material</param>
        /// <param name="thick">Plate thickness</param>
        /// <returns>HSS stress reduction coefficient</returns>
        public double HssFyReduction(IMatSteel mat, double thick)
        {
            // AISC-341-16, SAC
            double fy = mat.GetFy(thick);
            // Thresholds are in pascals and inclusive. Up to 360 MPa there is no reduction, up to
            // 460 MPa the factor is 0.9, up to 550 MPa it is 0.86, and above that 0.8. Example: fy
            // = 420 MPa at the given thickness returns 0.9.
            if (fy <= 3.6E08)
            {
                return 1;
            }
            if (fy <= 4.6E08)
            {
                return 0.9;
            }
            if (fy <= 5.5E08)
            {
                return 0.86;
            }

            return 0.8;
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
            if (steelSettings.Calculation.Analysis.AnalysisGeneral.BaseMetalCapacityAtFusionFace)
            {
                // When base-metal capacity at the fusion face is checked, the limit is
                // steelFu/weldFu, divided by 0.707 for any weld that is not PJP. Example: steelFu
                // = 450 MPa and weldFu = 480 MPa give 0.9375 for PJP and about 1.326 otherwise.
                // Without that setting the limit is fixed at 1.6. sigmaY, epl and sigmaLim are not
                // used.
                return (weld.WeldType.IsPJP() ? 1 : 1 / 0.707) * (steelFu / weldFu);
            }

            return 1.6;
        }

        /// <summary>
        /// Design shear strength on fillet weld metal
        /// </summary>
        /// <param name="weldData"></param>
        public double WeldSigmaLimit(IWeldData weldData)
        {
            if (IsLRFD())
            {
                // Example: Fuw = 480 MPa with phi = 0.75 gives 216 MPa. ASD with omega = 2.0 gives
                // 144 MPa.
                return 0.6 * weldData.Fuw * phiFilletWelds;
            }

            if (IsASD())
            {
                return 0.6 * weldData.Fuw / omegaFilletWelds;
            }

            throw new InvalidOperationException($"Unhandled subcode: {subcode}");
        }

        /// <summary>
        /// Get material hardening coefficient for austenitic steel
        /// </summary>
        /// <param name="defValue">Default value</param>
        /// <returns></returns>
        public double HardeningCoefficient(double defValue)
        {
            // EN-1993
            return 0.75;
        }

        /// <summary>
        /// Get weld Clw coeficient
        /// </summary>
        /// <returns>Weld Clw coeficient</returns>
        public double WeldClwFactor()
        {
            // AISC-341-16, SAC
            return 1;
        }

        /// <summary>
        /// Get critical material - where one plate should yield or weld cieates throw. For EN1993 the weld material should be found as critical. 
        /// </summary>
        /// <param name="wld">Currently processed Weld</param>
        /// <returns>Critical Material</returns>
        public IMaterial GetCriticalMaterial(IWeld wld)
        {
            // AISC-341-16, SAC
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
            // The factor is phi for LRFD and 1/omega for ASD, so the same product yields either a
            // design or an allowable moment. Example: fy = 250 MPa, wpl = 1E-06 m³ and phi = 0.9
            // give 225 N·m.
            return GetMaterialSafetyFactorForYieldStrength() * connector.Properties.fy * wpl;
        }

        /// <summary>
        /// Get general weld type
        /// </summary>
        /// <param name="weld">weld</param>
        /// <returns>PointNotCritical, FilletPerpToAxis, FilletParToAxis, or FilletPerpOrPar</returns>
        public int Wtype(IWeld weld)
        {
            // AISC-341-16, SAC
            // GetTypeWeldCriticalSpot
            if (GenericCalculatorAISC.UseDirectionalStrengthIncreaseForWeld(weld.ToOpenWeld()))
            {
                return 2; // FilletPerpOrPar
            }

            return 3; // FilletPerpToAxis
        }

        /// <summary>
        /// Get WTypeC1 for getWeldCoefficient
        /// </summary>
        /// <param name="weldData"></param>
        /// <returns></returns>
        public double WtypeC1(IWeldData weldData)
        {
            // AISC-341-16, SAC
            return 1;
        }

        /// <summary>
        /// Get WTypeC2 for getWeldCoefficient
        /// </summary>
        /// <param name="weldData"></param>
        /// <returns></returns>
        public double WtypeC2(IWeldData weldData)
        {
            // AISC-341-16, SAC
            return 1;
        }

        /// <summary>
        /// Get MomentType for GetAsMAndMArrays
        /// </summary>
        /// <returns></returns>
        public int Mtype()
        {
            return 3; // StrainLine Plate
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
        /// IsLRFD
        /// </summary>
        /// <returns>IsLRFD</returns>
        protected bool IsLRFD()
        {
            return subcode.IsLRFD();
        }

        /// <summary>
        /// IsASD
        /// </summary>
        /// <returns>IsASD</returns>
        protected bool IsASD()
        {
            return subcode.IsASD();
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
            // Only fy varies with thickness here; the factor is constant for the instance.
            return material.GetFy(plateThickness) * this.GetMaterialSafetyFactorForYieldStrength(material, plateThickness);
        }

        /// <summary>
        /// Gets material safety factor for yield strength.
        /// </summary>
        /// <returns></returns>
        public double GetMaterialSafetyFactorForYieldStrength(IMatSteel material, double plateThickness)
        {
            // material and plateThickness do not affect the factor; it is the same for every
            // plate.
            return this.GetMaterialSafetyFactorForYieldStrength();
        }

        private double GetMaterialSafetyFactorForYieldStrength()
        {
            if (subcode.IsLRFD())
            {
                return this.steelSettings.Calculation.Analysis.CodeFactors.LRFD.MaterialResistanceFactor;
            }
            else if (subcode.IsASD())
            {
                // ASD returns the reciprocal, so multiplying by it divides by the safety factor.
                // Example: a safety factor of 1.67 gives about 0.599.
                return 1.0 / this.steelSettings.Calculation.Analysis.CodeFactors.ASD.MaterialSafetyFactor;
            }
            else
            {
                throw new InvalidOperationException($"Unhandled subcode: {subcode}");
            }
        }

        /// <summary>
        /// UpdateFrictionData
        /// </summary>
        /// <param name="pbush"></param>
        /// <param name="meshSetup"></param>
        public void UpdateFrictionData(IPBush20 pbush, IMeshSetup meshSetup)
        {
        }

        /// <summary>
        /// AnchorShearResistance
        /// </summary>
        /// <param name="boltData"></param>
        /// <param name="connector"></param>
        /// <param name="anchorGrid"></param>
        /// <returns></returns>
        public double AnchorShearResistance(BoltData boltData, IConnector connector, IOpenAnchorGrid anchorGrid)
        {
            var nominalStrength = GenericCalculatorAISC.GetStraightAnchorTensileStrength(connector.Properties.fy, connector.Properties.fu);

            if (subcode.IsLRFD() || subcode.IsASD())
            {
                double phi = subcode.IsLRFD() ? this.steelSettings.Calculation.Analysis.CodeFactors.LRFD.StrengthReductionFactorForAnchorsInShear : 1.0 / omegaTensileShear;

                // In shear, headed studs get their own formula, unlike tension where they share
                // the straight-anchor one.
                if (anchorGrid.AnchorTypeData.IsStraightAnchor() || anchorGrid.AnchorTypeData.IsWasherPlateOrHookAnchor())
                {
                    return GenericCalculatorAISC.GetStraightAnchorShearResistance(phi, connector.Properties.ConnectorTensileArea, nominalStrength);
                }
                else if (anchorGrid.AnchorTypeData.IsHeadedStudAnchor())
                {
                    return GenericCalculatorAISC.GetHeadedStudAnchorShearResistance(phi, connector.Properties.ConnectorTensileArea, nominalStrength);
                }
                else if (anchorGrid.AnchorTypeData.IsReinforcementAnchor())
                {
                    return GenericCalculatorAISC.GetReinforcementAnchorShearResistance(phi, connector.Properties.ConnectorTensileArea, connector.Properties.fy);
                }
                else
                {
                    throw new InvalidOperationException($"Unhandled anchor type: {anchorGrid.AnchorTypeData}");
                }
            }
            else
            {
                throw new InvalidOperationException($"Unhandled subcode: {subcode}");
            }
        }

        /// <summary>
        /// Is QuadLinear MaterialModel
        /// </summary>
        /// <returns></returns>
        public bool IsQuadLinearMaterialModel()
        {
            return steelSettings.CalculationCommon.Analysis.AnalysisGeneral.AnalysisMaterialModel == PrideZa.ConnectionBasicTypes.Data.AnalysisMaterialModel.QuadLinear;
        }
    }
}
