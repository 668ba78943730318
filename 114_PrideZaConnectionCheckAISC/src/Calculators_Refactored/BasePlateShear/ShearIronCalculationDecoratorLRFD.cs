/*
 * Runs the LRFD shear lug check for a base plate and writes every input and result into the shared
 * ctx object. Initialize must come first: it stores the lug, the shear vector, the anchor grid,
 * the per-anchor forces and the per-segment projection areas, and copies anchor and concrete
 * properties into ctx. ExecuteChecks then computes the bearing capacity Pbr and the smallest cone
 * breakout resistance Vcb over the concrete edges that face the load. It finishes with the
 * governing unity check and the pass status. PhiBr, PhiS, Nsd and V are read from ctx but never
 * set here, so the caller must fill them beforehand.
 */
using SyneLin.Connections.Model;
using SyneLin.Connections;
using SyneLin.ConnectionCalculator.Helpers;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.BasicData.Materials;
using CI.Geometry3D;
using System.Collections.Generic;
using System.Linq;
using SyneLin.ConnectionCalculator;
using System.Windows;

namespace PrideZa.ConnectionCheckAISC.Calculators_Refactored.BasePlateShear
{
    public class ShearIronCalculationDecoratorLRFD
    {
        IShearIron shearIron { get; set; } 
        IOpenAnchorGrid anchorGrid { get; set; }
        IDictionary<int, BoltInternalForcesShearPlanes> anchorForces { get; set; }
        IDictionary<ISegment3D, double> segmentProjectioAreas { get; set; }
        Vector3D shearLugVecGCS { get; set; }
        Vector3D basePlateShearVector { get; set; }
        IConcreteBlock concreteBlock { get; set; }
        
        /// <summary>
        /// Shared result object: it supplies the factors and loads read below and receives every
        /// computed value.
        /// </summary>
        private readonly BasePlateShearCheckResDataExt ctx;

        public ShearIronCalculationDecoratorLRFD(BasePlateShearCheckResDataExt ctx)
        {
            this.ctx = ctx;
        }

        public void Initialize(
            IShearIron shearIron,
            Vector3D basePlateShearForceVector,
            IOpenAnchorGrid anchorGrid,
            IDictionary<int, BoltInternalForcesShearPlanes> anchorForces,
            IDictionary<ISegment3D, double> segmentProjectionAreas)
        {
            this.shearIron = shearIron;
            this.basePlateShearVector = basePlateShearForceVector;
            this.anchorGrid = anchorGrid;
            this.anchorForces = anchorForces;
            this.concreteBlock = anchorGrid.ConcreteBlock;
            this.segmentProjectioAreas = segmentProjectionAreas;

            // Anchor properties come from the first fastener only; with no fasteners
            // FirstOrDefault gives null and ConnectorFy and ConnectorTensileArea keep their
            // previous ctx values.
            this.GetAnchorProperties(anchorGrid.Fasteners.FirstOrDefault());
            // concrete cylinder strength
            this.ctx.Fc = anchorGrid.ConcreteBlock.Material.Fc;
            // Shear method
            this.ctx.ShearForceTransferMethod = anchorGrid.ShearForceTransfer;
        }

        public void ExecuteChecks()
        {
            // Must run first: it sets shearLugVecGCS, which the cone breakout check reads, and
            // both unity steps need Pbr and Vcb to exist.
            this.BearingCapacityCheck();
            this.UnityCheckBearingCapacityExt();
            this.ShearLugConeBreakoutCheck();
            this.MaxUnityCheckExt();
            this.CheckStatusExt();
            this.PurgeObsoleteValues();
        }

        private void GetAnchorProperties(IConnector anchor)
        {
            if (anchor != null)
            {
                ctx.ConnectorFy = anchor.Properties.fy;
                ctx.ConnectorTensileArea = anchor.Properties.ConnectorTensileArea;
            }
        }

        private void SetShearLugForceVectorInGCS()
        {
            this.shearLugVecGCS = BaseShearCalculatorHelper.GetShearForceVectorInGCS(this.basePlateShearVector, this.anchorGrid.BasePlate, shearIron);
        }

        private void GetYieldStrengthOfTensinedAnchors()
        {
            // Every fastener in the grid is counted, whatever its actual force.
            ctx.NumOfTensionedAnchors = anchorGrid.Fasteners.Count;
            // For example, 4 anchors × tensile area 200 × fy 250 gives Ny = 200000.
            ctx.Ny = ctx.NumOfTensionedAnchors * ctx.ConnectorTensileArea * ctx.ConnectorFy;
        }

        private void GetExternalLoad()
        {
            double pSum = 0;
            foreach (var boltForces in this.anchorForces.Values)
            {
                if (boltForces != null)
                {
                    pSum += ConnectorCalculatorHelper.GetTensionForce(boltForces);
                }
            }

            // Null force entries are skipped; for example, tensions 30 + 20 with Nsd 10 give Pa =
            // 40.
            ctx.Pa = pSum - ctx.Nsd;
        }

        private void GetProjectedArea()
        {
            var isCrossSectionCircular = BaseShearCalculatorHelper.IsCrossSectionCircular(this.shearIron.CrossSection);
            // Starting at MinValue lets the first projected width always win the Max.
            double biggestCrossSectionDimension = double.MinValue;

            if (!isCrossSectionCircular)
            {
                var rect = this.shearIron.CrossSection.Bounds;

                var projectionPlane = this.anchorGrid.LCS.AxisZ;
                // Crossing the lug force with the grid Z axis gives the in-plane direction
                // perpendicular to the load; the lug width facing the load is measured along it.
                Vector3D projectionVector = (this.shearLugVecGCS * projectionPlane).Normalize;                                                                            

                List<Point> cornerPoints = new List<Point> { rect.BottomLeft, rect.BottomRight };

                foreach (Point p in cornerPoints)
                {
                    IPoint3D LCScorner = this.anchorGrid.LCS.TransformToGCS(AnalyticGeometryCalculator.ConvertPointToIPoint3D(p));
                    IPoint3D LCSorigin = this.anchorGrid.LCS.TransformToGCS(AnalyticGeometryCalculator.ConvertPointToIPoint3D(new Point(0, 0)));
                    // Each bottom corner's offset from the LCS origin is projected on that
                    // direction and doubled into a full width, so a projection of 50 gives 100;
                    // the larger of the two corners is kept.
                    biggestCrossSectionDimension = System.Math.Max(
                        System.Math.Abs(new Vector3D(LCScorner.X - LCSorigin.X, LCScorner.Y - LCSorigin.Y, LCScorner.Z - LCSorigin.Z) | projectionVector) * 2, biggestCrossSectionDimension);
                }
            }
            else
            {
                biggestCrossSectionDimension = BaseShearCalculatorHelper.GetCircularCrossSectionDiameter(this.shearIron.CrossSection);
            }
       
            double shearLugEffLengthReduction = BaseShearCalculatorHelper.GetShearLugLengthReduction(this.anchorGrid.BasePlateContact);
            // For example, a width of 100, a lug length of 200 and a contact reduction of 25 give
            // an area of 100 × 175 = 17500.
            ctx.ShearLugProjectionArea = biggestCrossSectionDimension * (this.shearIron.Length - shearLugEffLengthReduction);
        }

        private void BearingCapacityCheck()
        {
            ctx.Kc = 1.6;

            GetYieldStrengthOfTensinedAnchors();

            SetShearLugForceVectorInGCS();

            GetExternalLoad();

            GetProjectedArea();

            // Clamped at zero so that a Pa larger than Ny cannot reduce the concrete bearing term.
            double kcNyMinusPa = System.Math.Max(0.0, ctx.PhiBr * ctx.Kc * (ctx.Ny - ctx.Pa));

            // For example, PhiBr 0.6, Fc 30 and area 17500 give 0.6 × 1.3 × 30 × 17500 = 409500,
            // plus the clamped anchor term.
            ctx.Pbr = ctx.PhiBr * 1.3 * ctx.Fc * ctx.ShearLugProjectionArea + kcNyMinusPa;
        }

        private void ShearLugConeBreakoutCheck()
        {
            // Starting at MaxValue lets the first qualifying edge replace it; if no edge faces the
            // load, Vcb stays MaxValue and the breakout unity check keeps its earlier ctx value.
            ctx.Vcb = double.MaxValue;
            ctx.ShearLugForce = this.shearLugVecGCS.Magnitude;

            foreach (ISegment3D segment in concreteBlock.Geometry.Outline.Segments)
            {
                Vector3D segmentVector = AnalyticGeometryCalculator.GetVectorFromSegment(segment);

                Vector3D segmentNormal = new Vector3D();
                // The normal is taken from the whole outline, so it is the same on every pass.
                CI.Geometry3D.GeomOperation.GetNormal(anchorGrid.ConcreteBlock.Geometry.Outline, ref segmentNormal);
                // Crossing the edge with the outline normal gives the edge's in-plane normal; a
                // positive dot product with the lug force keeps only edges whose normal points
                // along the load.
                Vector3D loadNormalLine = segmentVector * segmentNormal;

                if ((this.shearLugVecGCS | loadNormalLine) > 0)
                {
                    // compute the angle between the thrust vector and the normal plane on the concrete Block                                        
                    var angleVbcalc = AnalyticGeometryCalculator.GetAngleBetweenVectors(loadNormalLine, this.shearLugVecGCS);
                    // psi = 1/sqrt(cos² + (0.5·sin)²), which gives 1 at an angle of 0 and 2 at 90
                    // degrees.
                    var psiAlphaVBreak = System.Math.Sqrt(1 / (System.Math.Pow(System.Math.Cos(angleVbcalc), 2) + System.Math.Pow(0.5 * System.Math.Sin(angleVbcalc), 2)));
                    // The dictionary indexer throws if a facing segment has no projection area.
                    var projectionArea = segmentProjectioAreas[segment];
                    var VcbCalc = psiAlphaVBreak * projectionArea * 10.5 * ctx.PhiS * System.Math.Sqrt(ctx.Fc / 1000) * 1000; //From N to  kN
                    if (VcbCalc < ctx.Vcb)
                    {
                        ctx.alphaV = angleVbcalc;
                        ctx.psiAlphaV = psiAlphaVBreak;
                        ctx.AvcConeBreakoutArea = projectionArea;
                        ctx.Vcb = VcbCalc;
                        ctx.UnityCheckConeBreakoutResistance = ctx.ShearLugForce / ctx.Vcb;
                    }
                }
            }
        }

        private void UnityCheckBearingCapacityExt()
        {
            // Both V and Pbr come from ctx; for example, V 100 with Pbr 400 gives 0.25.
            ctx.UnityCheckBearingCapacity = ctx.V / ctx.Pbr;
        }

        public void MaxUnityCheckExt()
        {
            ctx.MaxUnityCheck = ctx.UnityCheck = (new[] { ctx.UnityCheckBearingCapacity, ctx.UnityCheckConeBreakoutResistance }).Max();
        }

        public void CheckStatusExt()
        {
            // The check passes only when the ratio is strictly below 1.0.
            ctx.CheckStatus = ctx.MaxUnityCheck < 1.0;
        }

        private void PurgeObsoleteValues()
        {
            // Vr is reset to NaN on every run, whatever it held before.
            ctx.Vr = double.NaN;
        }
    }
}
