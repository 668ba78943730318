namespace PrideZa.ConnectionCheck.GeometricCalculations.ConeBreakoutAreas
{
    using CI.Geometry3D;
    using SyneLin.Connections.Model;
    using SyneLin.ConnectionCalculator;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;

    /// <summary>
    /// This calculator identifies the projected areas onto global XY, YZ, and XZ planes of a concrete block cone breakout surface involving a post-installed shear lug and considering the reduced embedment depth of the shear lug.
    /// </summary>
    public class ShearLugShearBreakoutAreaCalculator
    {
        /// <summary>
        /// Set only by GetShearIronLengthReduced, from inside GetSegmentProjectionAreas.
        /// </summary>
        private IShearIron shearIron { get; set; }

        private IOpenAnchorGrid anchorGrid { get; set; }

        private double crtBlockDepth { get; set; }

        private IList<ISegment3D> segments { get; set; }

        private IList<PointGeom> pointGeoms { get; set; }

        private double shearLugLengthReduced { get; set; }

        public ShearLugShearBreakoutAreaCalculator(IShearIron shearIron, IOpenAnchorGrid anchorGrid, IConcreteBlock crtBlock)
        {
            this.shearIron = shearIron;
            this.anchorGrid = anchorGrid;
            crtBlockDepth = crtBlock.Depth;
            segments = crtBlock.Geometry.Outline.Segments.ToList();
            pointGeoms = new List<PointGeom>();
        }

        private void GetShearIronLengthReduced()
        {
            // A missing base plate contact or a negative thickness counts as zero, so the full lug
            // length is used. Example: lug length 100 and contact thickness 20 give 80.
            double kp = anchorGrid.BasePlateContact != null ? Math.Max(anchorGrid.BasePlateContact.Thickness, 0) : 0;
            shearLugLengthReduced = shearIron.Length - kp;
        }

        private void CreatePointGeoms()
        {
            // The four corners of the rotated cross-section bounds, in the anchor grid LCS. Each
            // corner stores its distance to every block segment, and GetSegmentCriticalVertices
            // reads those distances.
            pointGeoms.Clear();
            IList<IPoint3D> vertices = ConvertRectToVertices(shearIron);
            foreach (var vertexInCapacityCrossSectionLcs in vertices)
            {
                IPoint3D vertexInGcs = anchorGrid.LCS.TransformToGCS(vertexInCapacityCrossSectionLcs);
                PointGeom pointGeom = new PointGeom(vertexInGcs, segments);
                pointGeom.CalculateEdgeDistances();
                pointGeoms.Add(pointGeom);
            }
        }

        /// <summary>
        /// Converts Rectangle to vertices
        /// </summary>
        /// <param name="shearIron"> Steel member </param>
        public static IList<IPoint3D> ConvertRectToVertices(IShearIron shearIron)
        {
            Rect rect = shearIron.CrossSection.Bounds;
            double rotationInRads = shearIron.Rotation;

            return new List<IPoint3D>
            {
                AnalyticGeometryCalculator.ConvertPointToIPoint3D(AnalyticGeometryCalculator.TransformPoint(AnalyticGeometryCalculator.ConvertPointToIPoint3D(rect.BottomLeft), rotationInRads)),
                AnalyticGeometryCalculator.ConvertPointToIPoint3D(AnalyticGeometryCalculator.TransformPoint(AnalyticGeometryCalculator.ConvertPointToIPoint3D(rect.BottomRight), rotationInRads)),
                AnalyticGeometryCalculator.ConvertPointToIPoint3D(AnalyticGeometryCalculator.TransformPoint(AnalyticGeometryCalculator.ConvertPointToIPoint3D(rect.TopRight), rotationInRads)),
                AnalyticGeometryCalculator.ConvertPointToIPoint3D(AnalyticGeometryCalculator.TransformPoint(AnalyticGeometryCalculator.ConvertPointToIPoint3D(rect.TopLeft), rotationInRads))
            };
        }

        /// <summary>
        /// Note: No loads check if both vertices of a corner, grouped by its distance to given segment, are equally distant. Either (but not both) are used as the critical vertex.
        /// </summary>
        private Tuple<IPoint3D, IPoint3D> GetSegmentCriticalVertices(ISegment3D segment)
        {
            // Needs at least two points; ConvertRectToVertices always supplies four. OrderBy is
            // stable, so among equally distant corners the earlier one in corner order wins.
            var safeBearingPointGeoms = pointGeoms.OrderBy(p => p.EdgeDistances[segment]).ToList();
            return new Tuple<IPoint3D, IPoint3D>(safeBearingPointGeoms[0].Point, safeBearingPointGeoms[1].Point);
        }

        /// <summary>
        /// Calculates the areas of the breakout cone surface on XY / YZ / XZ planes perpendicular on each segment of the crt block minus the shear area near of the shear lug within the concrete block
        /// </summary>
        public IDictionary<ISegment3D, double> GetSegmentProjectionAreas()
        {
            IDictionary<ISegment3D, double> result = new Dictionary<ISegment3D, double>();

            //Converts capacity shearIron Cross Section to its global coordinates
            CreatePointGeoms();

            //Get reduced shearIron length 
            GetShearIronLengthReduced();

            Vector3D normalVector = new Vector3D();
            GeomOperation.GetNormal(anchorGrid.ConcreteBlock.Geometry.Outline, ref normalVector);

            foreach (var segment in segments)
            {
                Vector3D pipeVector = AnalyticGeometryCalculator.GetVectorFromSegment(segment);
                Vector3D segmentNormVector = pipeVector * normalVector;

                var segmentCriticalVertices = GetSegmentCriticalVertices(segment);

                //Calc critical points and their distance of a given distance
                Vector3D criticalPointsVecDif = AnalyticGeometryCalculator.GetVectorFromPoints(segmentCriticalVertices.Item1, segmentCriticalVertices.Item2);
                Vector3D criticalVectorA = AnalyticGeometryCalculator.GetVectorFromPoints(segment.StartPoint, segmentCriticalVertices.Item1);
                Vector3D criticalVectorB = AnalyticGeometryCalculator.GetVectorFromPoints(segment.StartPoint, segmentCriticalVertices.Item2);
                // Of the two critical corners, takes the one with the smaller component along the
                // segment, measured from the segment start. This is the corner nearest that end.
                Vector3D cornerLeftPointVec = Math.Abs(criticalVectorA | pipeVector.Normalize) < Math.Abs(criticalVectorB | pipeVector.Normalize)
                    ? criticalVectorA : criticalVectorB;

                Vector3D criticalVectorC = AnalyticGeometryCalculator.GetVectorFromPoints(segment.EndPoint, segmentCriticalVertices.Item1);
                Vector3D criticalVectorD = AnalyticGeometryCalculator.GetVectorFromPoints(segment.EndPoint, segmentCriticalVertices.Item2);
                Vector3D cornerRightPointVec = Math.Abs(criticalVectorC | pipeVector.Normalize) < Math.Abs(criticalVectorD | pipeVector.Normalize)
                    ? criticalVectorC : criticalVectorD;

                double leftCriticalDist = Math.Abs(cornerLeftPointVec | segmentNormVector.Normalize);
                double rightCriticalDist = Math.Abs(cornerRightPointVec | segmentNormVector.Normalize);
                // The strip added beside the lug is capped by the corner's distance to the edge.
                // Example: 300 along the edge and 120 from it give 120.
                double lostDistanceLeft = Math.Min(Math.Abs(cornerLeftPointVec | pipeVector.Normalize), leftCriticalDist);
                double lostDistanceRight = Math.Min(Math.Abs(cornerRightPointVec | pipeVector.Normalize), rightCriticalDist);

                // Width of the area along the edge: left strip + lug width + right strip. Example:
                // 120 + 50 + 80 = 250.
                double segmentLength = lostDistanceLeft + Math.Abs(criticalPointsVecDif | pipeVector.Normalize) + lostDistanceRight;
                
                //EN 1992-4 7.2.2.5
                double coneInflunceLength = Math.Min(Math.Min(leftCriticalDist, rightCriticalDist) + shearLugLengthReduced, crtBlockDepth);
                double segmentArea = segmentLength * coneInflunceLength;

                //Resctrict area where shear lug is right to the surface of the concrete block
                double lugBreakoutLength = Math.Abs(criticalPointsVecDif | pipeVector.Normalize) * shearLugLengthReduced;
                result.Add(segment, segmentArea - lugBreakoutLength);
            }
            return result;
        }
    }
}
