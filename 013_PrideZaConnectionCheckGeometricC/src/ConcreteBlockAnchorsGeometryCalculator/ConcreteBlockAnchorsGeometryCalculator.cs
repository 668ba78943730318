/*
 * Measures anchor spacing and edge distances inside concrete blocks, using the anchor grids given
 * at construction. Each grid's LCS turns an anchor's position in the grid into global coordinates.
 * Spacing compares only anchors whose grids share a concrete block, and both points are first
 * flattened onto that block's plane. Edge distance is measured to the segments of the block
 * outline. The clear-distance variants subtract half diameters from these centre distances, and no
 * state changes after construction.
 */
namespace PrideZa.ConnectionCheck.GeometricCalculations.ConcreteBlockAnchorsGeometryCalculator
{
    using CI.Geometry3D;
    using SyneLin.Connections.Model;
    using SyneLin.ConnectionCalculator;
    using SyneLin.ConnectionCalculator.Helpers;

    public class ConcreteBlockAnchorsGeometryCalculator : IConcreteBlockAnchorsGeometryCalculator
    {
        /// <summary>
        /// Lookups use First on these grids, so an anchor that belongs to no grid makes First
        /// throw.
        /// </summary>
        private readonly IEnumerable<IOpenAnchorGrid> anchorGrids;

        public ConcreteBlockAnchorsGeometryCalculator(IEnumerable<IOpenAnchorGrid> anchorGrids)
        {
            ArgumentNullException.ThrowIfNull(anchorGrids, nameof(anchorGrids));
            this.anchorGrids = anchorGrids;
        }

        public double GetDistanceToNearestAnchor(IConnector anchor)
        {
            // The dictionary is empty when no other anchor shares the block; Min would throw on
            // it, so infinity is returned instead.
            Dictionary<IConnector, double> anchorDistancesDict = CalculateDistancesToAnotherAnchors(anchor);

            if (!IsMoreThanOneAnchorInConcreteBlock(anchorDistancesDict))
            {
                return double.PositiveInfinity;
            }

            return anchorDistancesDict.Min(x => x.Value);
        }

        public double GetClearDistanceToNearestAnchor(IConnector anchor)
        {
            Dictionary<IConnector, double> anchorDistancesDict = CalculateDistancesToAnotherAnchors(anchor);

            if (!IsMoreThanOneAnchorInConcreteBlock(anchorDistancesDict))
            {
                return double.PositiveInfinity;
            }

            // Subtracts both radii from each centre spacing before taking the minimum, e.g.
            // centres 100 apart with diameters 16 and 20 give 100 − 8 − 10 = 82.
            return anchorDistancesDict.ToDictionary(kvp => kvp.Key, kvp => kvp.Value - (0.5 * anchor.Properties.Diameter) - (0.5 * kvp.Key.Properties.Diameter)).Min(x => x.Value);
        }

        public double GetDistanceToNearestConcreteBlockEdge(IConnector anchor)
        {
            var concreteBlockEdgesDistancesDict = CalculateDistancesToConcreteBlockEdges(anchor);
            // Takes the minimum over all outline segments; an outline with no segments makes Min
            // throw.
            return concreteBlockEdgesDistancesDict.Min(x => x.Value);
        }

        public double GetClearDistanceToNearestConcreteBlockEdge(IConnector anchor)
        {
            // Subtracts only this anchor's radius, e.g. 50 to the edge with diameter 16 gives 42.
            return this.GetDistanceToNearestConcreteBlockEdge(anchor) - (0.5 * anchor.Properties.Diameter);
        }

        private IDictionary<ISegment3D, double> CalculateDistancesToConcreteBlockEdges(IConnector anchor)
        {
            // The first grid that holds the anchor supplies both the LCS and the block whose
            // outline is measured; unlike spacing, the point is not flattened onto the block
            // plane.
            IOpenAnchorGrid anchorGrid = anchorGrids.First(x => x.Fasteners.Contains(anchor));

            IPoint3D anchorInGCS = GetAnchorPointInGCS(anchor, anchorGrid);

            IList<ISegment3D> concreteBlockEdges = anchorGrid.ConcreteBlock.Geometry.Outline.Segments.ToList();

            return AnalyticGeometryCalculator.Point2SegmentsDistances(anchorInGCS, concreteBlockEdges);
        }

        private Dictionary<IConnector, double> CalculateDistancesToAnotherAnchors(IConnector anchor)
        {
            Dictionary<IConnector, double> result = new Dictionary<IConnector, double>();

            // Grouping by block lets anchors from several grids on the same block count as
            // neighbours.
            var groupedByConcreteBlock = anchorGrids.GroupBy(x => x.ConcreteBlock);
            foreach (var bloc in groupedByConcreteBlock)
            {
                IEnumerable<IConnector> anchorsInSameConcreteBlock = bloc.SelectMany(x => x.Fasteners);
                if (anchorsInSameConcreteBlock.Contains(anchor))
                {
                    foreach (IConnector anchorCompared in anchorsInSameConcreteBlock)
                    {
                        // Skips the anchor itself by UniqueId; if one connector appears twice
                        // among the block's fasteners, result.Add throws on the repeated key.
                        if (anchorCompared.UniqueId != anchor.UniqueId)
                        {
                            IConcreteBlock concreteBlock = bloc.Key;
                            double distance = CalculateDistanceBetweenTwoAnchors(anchor, anchorCompared, concreteBlock);
                            result.Add(anchorCompared, distance);
                        }
                    }
                }
            }
            return result;
        }

        private double CalculateDistanceBetweenTwoAnchors(IConnector anchor, IConnector anchorCompared, IConcreteBlock concreteBlock)
        {
            // Each anchor is placed with its own grid's LCS, so anchors from differently placed
            // grids are compared in global coordinates.
            IOpenAnchorGrid anchorGrid = anchorGrids.First(x => x.Fasteners.Contains(anchor));
            IPoint3D anchorInGCS = GetAnchorPointInGCS(anchor, anchorGrid);
            IPoint3D anchorInGCSProjected = GetPointFlattenToConcreteBlockPlane(anchorInGCS, concreteBlock);

            IOpenAnchorGrid anchorGridCompared = anchorGrids.First(x => x.Fasteners.Contains(anchorCompared));
            IPoint3D anchorComparedInGCS = GetAnchorPointInGCS(anchorCompared, anchorGridCompared);
            IPoint3D anchorComparedInGCSProjected = GetPointFlattenToConcreteBlockPlane(anchorComparedInGCS, concreteBlock);

            // The length of the difference between the projected points gives the spacing within
            // the block plane, ignoring any offset along its normal.
            return GeomOperation.Subtract(anchorInGCSProjected, anchorComparedInGCSProjected).Magnitude;
        }

        private static IPoint3D GetAnchorPointInGCS(IConnector anchor, IOpenAnchorGrid anchorGrid)
        {
            IPoint3D anchorPositionInLcs = AnalyticGeometryCalculator.ConvertPointToIPoint3D(anchor.PositionInGrid);
            return anchorGrid.LCS.TransformToGCS(anchorPositionInLcs);
        }

        private static IPoint3D GetPointFlattenToConcreteBlockPlane(IPoint3D positionInGCS, IConcreteBlock concreteBlock)
        {
            Vector3D concreteBlockNormalVector = ConcreteBlockCalculatorHelper.GetCrtBlockNormVec(concreteBlock);

            //concrete block's normal vector already in the concrete block LCS
            return AnalyticGeometryCalculator.FlattenPointToPlane(positionInGCS, concreteBlockNormalVector, concreteBlock.LCS, 1e-05, 1e-10);
        }

        /// <summary>
        /// Despite the name, this returns true when at least one other anchor was found, which
        /// means two or more anchors in the block in total.
        /// </summary>
        private static bool IsMoreThanOneAnchorInConcreteBlock(Dictionary<IConnector, double> distancesToAnotherAnchors)
        {
            return distancesToAnotherAnchors.Count > 0;
        }
    }
}
