/*
 * Declares the code-dependent values the analysis model creator queries, implemented by
 * CodeBridgeIND and CodeBridgeRUS. The file also holds WeldHelperSNIP, which reports one summed
 * length per weld. The helper first maps each MPC weld to a beam. It then sorts non-butt MPC edge
 * welds on uncoiled or cold-formed beams into groups keyed by beam and operation id. Finally, each
 * weld in a beam's groups gets the total length of all welds grouped under that beam.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.ConnectionBasicTypes.Data;
using SyneLin.Connections.Model;
using SyneLin.Connections.Data;
using SyneLin.ConnectionCalculator;
using CI.StructModel.Libraries.Material;
using CI.StructModel.Libraries.CrossSection;
using PrideZa.FEM.Settings;
using AnalysisModel;

namespace AnalysisModelCreatorConnection
{
    public interface ICodeBridge
    {
        /// <summary>
        /// CodeBridgeIND applies IS formulas with gammaMb and grip and packing reductions.
        /// CodeBridgeRUS uses Fyb, Fub, assembly name, fastener count, gross area and gammaC.
        /// </summary>
        double BoltShearResistance(BoltData boltData, IConnector connector, IOpenConnectorGrid connectorGrid);

        double AnchorShearResistance(BoltData boltData, IConnector connector, IOpenAnchorGrid anchorGrid);

        double GetInteractionCoeff();

        /// <summary>
        /// In CodeBridgeIND and CodeBridgeRUS, frictionCoeff does not enter the result.
        /// </summary>
        double BoltPreloadForce(BoltData boltData, double frictionCoeff);

        double BoltTensionResistance(BoltData boltData);

        double AnchorTensionResistance(BoltData boltData, IOpenAnchorGrid anchorGrid, IConnector connector);

        /// <summary>
        /// CodeBridgeIND and CodeBridgeRUS both set alpha and gamma to 1.
        /// </summary>
        void GetFrictionFactors(out double alpha, out double gamma);

        double WsMax(IWeld weld, double sigmaY, double epl, double sigmaLim, double steelFu, double weldFu);

        /// <summary>
        /// CodeBridgeIND and CodeBridgeRUS return 1 unless appOver is set and the steel of their
        /// own code has GammaOVfy of at least 1.
        /// </summary>
        double CapacityCoefficient(IMaterial mat, bool appOver, DissipativeZoneSetting dz);

        double HssFyReduction(IMatSteel mat, double thick);

        double HorizontalTyingCoeffMu();

        double SeismicHardening(IMaterial mat, double defValue, bool useCalcValue);

        double ConcreteFc(IMatConcrete matConcrete);

        /// <summary>
        /// CodeBridgeRUS throws ArgumentException when the welding material is not RUS.
        /// </summary>
        double WeldSigmaLimit(IWeldData weldData);

        double HardeningCoefficient(double defValue);

        /// <summary>
        /// CodeBridgeIND and CodeBridgeRUS both return 1.
        /// </summary>
        double FactorPreloadBolt(double factorPreloadBolt, BoltData boltData, double frictionCoeff);

        /// <summary>
        /// CodeBridgeIND returns 1; CodeBridgeRUS returns gammaB times gammaC over the bolt
        /// tightening coefficient.
        /// </summary>
        double FactorPreloadBoltFrictionSide(BoltData boltData, double frictionCoeff);

        IMaterial GetCriticalMaterial(IWeld wld);

        double MrdAnchor(double connectorDiameterReducedByThread, IConnector connector);

        int Wtype(IWeld weld);

        double WtypeC1(IWeldData weldData);

        double WtypeC2(IWeldData weldData);

        /// <summary>
        /// Both return 2, the same value CodeBridgeIND writes into IPBush20.Mtype.
        /// </summary>
        int Mtype();

        double WeldClwFactor();

        double SizeFactorCoeff(double sizeFactor);

        /// <summary>
        /// fy for the thickness times the factor from GetMaterialSafetyFactorForYieldStrength,
        /// which IND takes as 1/GammaM0 and RUS as gammaC/GammaM.
        /// </summary>
        double GetDesignYieldStrength(IMatSteel material, double plateThickness);

        double GetMaterialSafetyFactorForYieldStrength(IMatSteel material, double plateThickness);

        /// <summary>
        /// CodeBridgeIND overwrites the friction fields of pbush; CodeBridgeRUS leaves it
        /// unchanged.
        /// </summary>
        void UpdateFrictionData(AnalysisModel.IPBush20 pbush, AnalysisModel.IMeshSetup meshSetup);

        bool IsQuadLinearMaterialModel();
    }

    /// <summary>
    /// The false flag makes callers compile with a warning rather than an error.
    /// </summary>
    [ObsoleteAttribute("see commentary", false)]
    internal static class WeldHelperSNIP
    {
        /// <summary>
        /// Gets the weld lengths SNIP standard
        /// </summary>
        /// <param name="connectionModel">The connection model.</param>
        /// <returns>Key is the uniqueID of IWeld, Double is the total blade lenght of the weld group</returns>
        internal static IDictionary<int, double> GetWeldLengthsSNIP(IConnectionModel connectionModel)
        {
            // GetSortedWelds fills this with welds that are not grouped. The returned map has
            // entries only for grouped welds.
            IList<IWeld> unsortedWelds = new List<IWeld>();
            IDictionary<
                    IConnectedBeam, 
                    IDictionary<int, IList<IWeld>>
                > sortedWelds = GetSortedWelds(connectionModel, unsortedWelds);

            IDictionary<int, double> weldLength = new Dictionary<int, double>();

            foreach (KeyValuePair<IConnectedBeam, IDictionary<int, IList<IWeld>>> pair in sortedWelds)
            {
                // All operation groups of one beam are merged, so welds of 0.10 and 0.15 on that
                // beam both get 0.25.
                List<IWeld> allWelds = pair.Value.SelectMany(w => w.Value).ToList();

                double totalLen = allWelds.Select(w => CI.Geometry3D.GeomOperation.GetLength(w.Geometry.Line1)).Sum();

                foreach (IWeld wld in allWelds)
                {
                    double len;
                    // A weld that already has a length from an earlier beam keeps it.
                    if (!weldLength.TryGetValue(wld.UniqueId, out len))
                    {
                        weldLength.Add(wld.UniqueId, totalLen);
                    }
                }
            }

            return weldLength;
        }

        private static IDictionary<
                IConnectedBeam,
                IDictionary<int, IList<IWeld>>
            > GetSortedWelds(IConnectionModel connectionModel, IList<IWeld> unsortedWelds)
        {
            IDictionary<IConnectedBeam, IDictionary<int, IList<IWeld>>> sortedWelds = new Dictionary<IConnectedBeam, IDictionary<int, IList<IWeld>>>();

            IDictionary<IWeld, IConnectedBeam> weldBeamPairs = GetWeldBeamPairs(connectionModel);

            foreach (KeyValuePair<int, IWeld> wld in connectionModel.Welds)
            {
                if (wld.Value == null)
                    continue; // for legacy reasons (probably not needed anymore)

                IWeld weld = wld.Value;

                // Only welds using MPC are considered; the rest are neither grouped nor collected.
                if (weld.UseMPC)
                {
                    // Butt welds are never grouped.
                    if(wld.Value.WeldType.IsButtWeld())
                    {
                        unsortedWelds.Add(wld.Value);
                        continue;
                    }

                    IConnectedBeam beam;
                    if (weldBeamPairs.TryGetValue(wld.Value, out beam))
                    {
                        if (GetIsEdgeWeld(wld.Value, beam))
                        {
                            // Groups are keyed by beam, then by the weld's OperationId, and each
                            // level is created on first use.
                            if (beam.IsUncoiled || IsColdFormed(beam))
                            {
                                IDictionary<int, IList<IWeld>> weldEdgeGroup;
                                if (!sortedWelds.TryGetValue(beam, out weldEdgeGroup))
                                {
                                    weldEdgeGroup = new Dictionary<int, IList<IWeld>>();
                                    sortedWelds.Add(beam, weldEdgeGroup);
                                }


                                IList<IWeld> weldGroup;
                                if (!weldEdgeGroup.TryGetValue(weld.OperationId, out weldGroup))
                                {
                                    weldGroup = new List<IWeld>();
                                    weldEdgeGroup.Add(weld.OperationId, weldGroup);
                                }
                                weldGroup.Add(weld);
                                continue;
                            }
                        }
                        // Paired welds that are not edge welds end up here.
                        unsortedWelds.Add(wld.Value);
                    }
                    else
                    {
                         // Welds with no paired beam are also left ungrouped.
                         unsortedWelds.Add(wld.Value);
                    }
                }
            }
            return sortedWelds;
        }

        private static bool GetIsEdgeWeld(IWeld weld, IConnectedBeam beam)
        {
            // Only uncoiled or cold-formed beams can have edge welds. On those beams a weld is an
            // edge weld unless its related plate edge is collinear with the beam's local X axis
            // within 1e-10.
            if (beam.IsUncoiled || IsColdFormed(beam))
            {
                if (weld.Geometry.RelatedPltEdge != null &&
                    CI.Geometry3D.GeomOperation.IsCollinear(CI.Geometry3D.GeomOperation.GetVectorX(weld.Geometry.RelatedPltEdge), beam.LCS.AxisX, 1e-10))
                {
                    return false;
                }
                else
                {
                    return true;
                }

            }
            else
                return false;
        }

        private static bool IsColdFormed(IConnectedBeam edgeBeam)
        {
            if (edgeBeam.CrossSection.CrossSectionType == CrossSectionType.ColdFormedSection)
            {
                return true;
            }
            else
                return false;
        }

        private static IDictionary<IWeld, IConnectedBeam> GetWeldBeamPairs(IConnectionModel connectionModel)
        {
            var ret = new Dictionary<IWeld, IConnectedBeam>();

            foreach (KeyValuePair<int, IWeld> wld in connectionModel.Welds)
            {
                // Null and non-MPC welds get no pair, matching the MPC filter in GetSortedWelds.
                if (wld.Value == null || !wld.Value.UseMPC)
                    continue;

                // A weld touching a beam directly is resolved through GetRODparts, whose out beam
                // becomes the pair. Otherwise the second connected part is taken as a plate and
                // the beam owning it is looked up.
                if (RodWelded(wld.Value))
                {
                    IConnectedBeam otherBeam = null;
                    IPlate plate = null;

                    if (AnalysisModelCreatorOperations.GetRODparts(wld.Value, out otherBeam, out plate))
                    {
                        ret.Add(wld.Value, otherBeam);
                    }
                }
                else
                {
                    IConnectedBeam connectedBeam = AnalysisModelCreatorOperations.GetPlateBeam(wld.Value.ConnectedParts[1] as IPlate, connectionModel);
                    if (connectedBeam != null)
                    {
                        ret.Add(wld.Value, connectedBeam);
                    }
                }
            }

            return ret;
        }

        private static bool RodWelded(IWeld wld)
        {
            // Returns true as soon as any connected part is a beam; a weld joining only non-beam
            // parts returns false.
            foreach (IWeldable obj in wld.ConnectedParts)
            {
                if (obj is IConnectedBeam)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
