namespace PrideZa.ConnectionCheck.GeometricCalculations.ConeBreakoutAreas
{
    using CI.Geometry3D;
    using PrideZa.ConnectionCheck.CodeSpecificCalculations;
    using PrideZa.ConnectionCheck.Common;
    using PrideZa.ConnectionCheck.ConcreteBlocks.ConcreteCone;
    using SyneLin.ConnectionCalculator.Helpers;
    using SyneLin.Connections.Model;
    using SyneLin.WsLibCssService;

    /// <summary>
    /// Finds the concrete breakout geometry of every anchor in every load case, in the surface of its
    /// concrete block, by the code's rules (<see cref="IConeBreakoutChecks"/>):
    /// <list type="bullet">
    /// <item>tension: the anchors of a grid in tension whose cones overlap form a group; its projected
    /// cone area is the rectangle around the group widened by the cone's half width and cut by the
    /// block's outline, with the embedment reduced next to three or more edges, the group's tension
    /// and its eccentricity, and the blow-out rows of anchors close to an edge;</item>
    /// <item>shear: all anchors of a grid break an edge out together; each edge segment the grid's
    /// shear points at is critical, with the front anchors' distance ca1 (reduced in narrow members),
    /// the lateral distances ca2 to the edge's ends, the projected area Avc on the side face and the
    /// shear's eccentricity along the edge.</item>
    /// </list>
    /// </summary>
    public class ConeBreakoutAreasCalculatorWrapper
    {
        /// <summary>A shear component towards an edge under this (newtons) does not load it.</summary>
        private const double ForceTolerance = 1e-6;

        private readonly IList<IOpenAnchorGrid> anchorGrids;
        private readonly ConnectorLoadData connectorLoadData;
        private readonly IDictionary<int, IMatrix44> boltsLcs;
        private readonly CodeType codeType;
        private readonly IConeBreakoutChecks coneBreakoutChecks;
        private readonly Dictionary<(int AnchorId, int LoadCaseId), AnchorGeometryData> results = new Dictionary<(int AnchorId, int LoadCaseId), AnchorGeometryData>();

        public ConeBreakoutAreasCalculatorWrapper(IList<IOpenAnchorGrid> anchorGrids, ConnectorLoadData connectorLoadData, IDictionary<int, IMatrix44> boltsLcs, CodeType codeType, IConeBreakoutChecks coneBreakoutChecks)
        {
            this.anchorGrids = anchorGrids ?? throw new ArgumentNullException(nameof(anchorGrids));
            this.connectorLoadData = connectorLoadData ?? throw new ArgumentNullException(nameof(connectorLoadData));
            this.boltsLcs = boltsLcs ?? new Dictionary<int, IMatrix44>();
            this.codeType = codeType;
            this.coneBreakoutChecks = coneBreakoutChecks ?? throw new ArgumentNullException(nameof(coneBreakoutChecks));
        }

        /// <summary>Works out the geometry of every anchor of the grids in every load case (again, when called again).</summary>
        public void ExecuteCalculations()
        {
            results.Clear();
            var planes = new Dictionary<IConcreteBlock, ConcreteBlockPlane>();
            foreach (IOpenAnchorGrid grid in anchorGrids.Where(g => g?.ConcreteBlock?.Geometry?.Outline != null && g.Fasteners.Count > 0))
            {
                if (!planes.TryGetValue(grid.ConcreteBlock, out ConcreteBlockPlane plane))
                {
                    plane = new ConcreteBlockPlane(grid.ConcreteBlock);
                    planes.Add(grid.ConcreteBlock, plane);
                }

                CalculateGrid(grid, plane);
            }
        }

        /// <summary>The geometry of the anchor in the load case; throws when it was not worked out.</summary>
        public AnchorGeometryData GetAnchorGeometryData(IConnector anchor, int loadCaseId)
        {
            ArgumentNullException.ThrowIfNull(anchor);
            if (!results.TryGetValue((anchor.UniqueId, loadCaseId), out AnchorGeometryData data))
            {
                throw new KeyNotFoundException($"No cone breakout geometry for anchor {anchor.UniqueId} in load case {loadCaseId} ({codeType}); run ExecuteCalculations first.");
            }

            return data;
        }

        private void CalculateGrid(IOpenAnchorGrid grid, ConcreteBlockPlane plane)
        {
            IList<IConnector> anchors = grid.Fasteners;
            var positions = anchors.Select(a => plane.AnchorPosition(a, grid)).ToList();
            var embedments = anchors.Select(a => a.Length).ToList();
            double gridEmbedment = embedments.Max();
            double halfWidth = coneBreakoutChecks.TensionConeHalfWidthFactor;

            // Pry-out takes the cone of the whole grid with the embedment as it is.
            double defaultAnc = plane.ClippedRectangleArea(
                positions.Min(p => p.X) - (halfWidth * gridEmbedment), positions.Max(p => p.X) + (halfWidth * gridEmbedment),
                positions.Min(p => p.Y) - (halfWidth * gridEmbedment), positions.Max(p => p.Y) + (halfWidth * gridEmbedment));
            double defaultCaMin = positions.SelectMany(p => plane.Segments.Select(s => plane.DistanceToSegment(p, s))).DefaultIfEmpty(0.0).Min();

            var shear = new AnchorGeometryData();
            var edges = plane.Segments.ToDictionary(s => s, s => GetEdgeGeometry(plane, s, positions));
            foreach (KeyValuePair<ISegment3D, EdgeGeometry> edge in edges)
            {
                shear.CaNorm[edge.Key] = edge.Value.Ca1;
                shear.CaPerp[edge.Key] = Math.Min(edge.Value.Left, edge.Value.Right);
                shear.CaPerpMax[edge.Key] = Math.Max(edge.Value.Left, edge.Value.Right);
                shear.Spacings[edge.Key] = edge.Value.Spacing;
                shear.IsCa1Reduced[edge.Key] = edge.Value.Ca1Reduction > 0.0;
                shear.ListOfAvcAnchorIDs[edge.Key] = anchors.ToDictionary(a => a.UniqueId, a => (IList<int>)anchors.Select(x => x.UniqueId).ToList());
                shear.CaReductionsPerLoadCase[edge.Key] = new Dictionary<int, double>();
                shear.GridLoadCaseIntegralForceEccentricities[edge.Key] = new Dictionary<int, double>();
            }

            foreach (int loadCaseId in connectorLoadData.LoadCases.Keys)
            {
                connectorLoadData.BoltInternalForcesLoadCases.TryGetValue(loadCaseId, out BoltInternalForces forces);
                var tensions = new List<double>();
                var shearForces = new List<Vector3D>();
                foreach (IConnector anchor in anchors)
                {
                    BoltInternalForcesShearPlanes planes = null;
                    forces?.BoltsForces?.TryGetValue(anchor.UniqueId, out planes);
                    tensions.Add(planes == null || planes.Count == 0 ? 0.0 : AnchorageTypeFactory.GetAxialForce(ConnectorCalculatorHelper.GetTensionForce(planes)));
                    shearForces.Add(planes != null && planes.Count > 0 && boltsLcs.TryGetValue(anchor.UniqueId, out IMatrix44 lcs)
                        ? ConnectorCalculatorHelper.GetShearForcesInShearPlanes(lcs, planes)[0]
                        : new Vector3D(0.0, 0.0, 0.0));
                }

                CalculateShear(plane, anchors, positions, shearForces, edges, shear, loadCaseId);

                List<List<int>> tensionGroups = GetTensionGroups(positions, embedments, tensions);
                for (int i = 0; i < anchors.Count; i++)
                {
                    List<int> group = tensionGroups.FirstOrDefault(g => g.Contains(i)) ?? new List<int> { i };
                    AnchorGeometryData data = CalculateTension(plane, anchors, positions, embedments, tensions, group, i);
                    data.DefaultHeff = gridEmbedment;
                    data.DefaultAnc = defaultAnc;
                    data.DefaultCaMin = defaultCaMin;
                    ShareShear(shear, data);
                    results[(anchors[i].UniqueId, loadCaseId)] = data;
                }
            }
        }

        private static EdgeGeometry GetEdgeGeometry(ConcreteBlockPlane plane, ISegment3D segment, IList<(double X, double Y)> positions)
        {
            ConcreteBlockPlane.EdgeFrame frame = plane.Frame(segment);
            double ca1 = positions.Min(frame.Inward);
            double first = positions.Min(frame.Along);
            double last = positions.Max(frame.Along);
            return new EdgeGeometry
            {
                Ca1 = ca1,
                First = first,
                Last = last,
                Left = Math.Max(0.0, first),
                Right = Math.Max(0.0, frame.Length - last),
                Spacing = last - first,
                Length = frame.Length,
            };
        }

        private void CalculateShear(ConcreteBlockPlane plane, IList<IConnector> anchors, IList<(double X, double Y)> positions, IList<Vector3D> shearForces, IDictionary<ISegment3D, EdgeGeometry> edges, AnchorGeometryData shear, int loadCaseId)
        {
            var localForces = shearForces.Select(plane.ToLocal).ToList();
            (double X, double Y) gridForce = (localForces.Sum(f => f.X), localForces.Sum(f => f.Y));
            var critical = new Dictionary<ISegment3D, double>();
            var tooDistant = new List<ISegment3D>();
            var areas = new Dictionary<ISegment3D, IDictionary<int, ShearBreakoutAreaSegmentAnchorGroup>>();
            double memberThickness = plane.Block.Depth;
            foreach (KeyValuePair<ISegment3D, EdgeGeometry> edge in edges)
            {
                ConcreteBlockPlane.EdgeFrame frame = plane.Frame(edge.Key);
                EdgeGeometry geometry = edge.Value;
                double towards = frame.Towards(gridForce);
                if (towards <= ForceTolerance)
                {
                    continue;
                }

                critical[edge.Key] = towards;
                double ca1 = coneBreakoutChecks.GetReducedEdgeDistance(geometry.Ca1, Math.Max(geometry.Left, geometry.Right), memberThickness, geometry.Spacing);
                geometry.Ca1Reduction = geometry.Ca1 - ca1;
                shear.IsCa1Reduced[edge.Key] = geometry.Ca1Reduction > 0.0;
                shear.CaReductionsPerLoadCase[edge.Key][loadCaseId] = geometry.Ca1Reduction;

                // A breakout towards the edge forms only where the grid faces the edge: its cone,
                // widened to each side, must reach the segment, and the anchors must lie inside its line.
                double halfWidth = coneBreakoutChecks.ShearConeHalfWidthFactor * ca1;
                if (geometry.Ca1 <= 0.0 || geometry.Last + halfWidth < 0.0 || geometry.First - halfWidth > geometry.Length)
                {
                    tooDistant.Add(edge.Key);
                }

                var weights = localForces.Select(f => Math.Max(0.0, frame.Towards(f))).ToList();
                double weightSum = weights.Sum();
                double centre = weightSum > 0.0 ? positions.Select((p, i) => weights[i] * frame.Along(p)).Sum() / weightSum : 0.5 * (geometry.First + geometry.Last);
                shear.GridLoadCaseIntegralForceEccentricities[edge.Key][loadCaseId] = Math.Abs(centre - (0.5 * (geometry.First + geometry.Last)));

                var group = new ShearBreakoutAreaSegmentAnchorGroup
                {
                    AvcArea = (Math.Min(halfWidth, geometry.Left) + geometry.Spacing + Math.Min(halfWidth, geometry.Right)) * Math.Min(halfWidth, memberThickness),
                    AnchorIds = anchors.Select(a => a.UniqueId).ToList(),
                };
                group.LoadCaseAnchorShearForces[loadCaseId] = anchors.Select((a, i) => (a.UniqueId, shearForces[i])).ToDictionary(p => p.UniqueId, p => p.Item2);
                areas[edge.Key] = anchors.ToDictionary(a => a.UniqueId, a => group);
            }

            shear.CriticalSegmentsLoadCaseIntegralForces[loadCaseId] = critical;
            shear.IsLoadCaseGridTooDistantFromSegment[loadCaseId] = tooDistant;
            shear.AvcAreas[loadCaseId] = areas;
        }

        /// <summary>
        /// The anchors in tension whose cones overlap, grouped: two cones overlap when the anchors are
        /// closer than the sum of the cones' half widths in both directions of the surface.
        /// </summary>
        private List<List<int>> GetTensionGroups(IList<(double X, double Y)> positions, IList<double> embedments, IList<double> tensions)
        {
            var inTension = Enumerable.Range(0, positions.Count).Where(i => tensions[i] > 0.0).ToList();
            var groups = new List<List<int>>();
            var assigned = new HashSet<int>();
            foreach (int start in inTension)
            {
                if (!assigned.Add(start))
                {
                    continue;
                }

                var group = new List<int> { start };
                for (int k = 0; k < group.Count; k++)
                {
                    int i = group[k];
                    foreach (int j in inTension.Where(j => !assigned.Contains(j)))
                    {
                        double reach = coneBreakoutChecks.TensionConeHalfWidthFactor * (embedments[i] + embedments[j]);
                        if (Math.Abs(positions[i].X - positions[j].X) < reach && Math.Abs(positions[i].Y - positions[j].Y) < reach)
                        {
                            assigned.Add(j);
                            group.Add(j);
                        }
                    }
                }

                groups.Add(group);
            }

            return groups;
        }

        private AnchorGeometryData CalculateTension(ConcreteBlockPlane plane, IList<IConnector> anchors, IList<(double X, double Y)> positions, IList<double> embedments, IList<double> tensions, IList<int> group, int anchorIndex)
        {
            var points = group.Select(i => positions[i]).ToList();
            double embedment = group.Max(i => embedments[i]);
            double halfWidthFactor = coneBreakoutChecks.TensionConeHalfWidthFactor;
            double sx = points.Max(p => p.X) - points.Min(p => p.X);
            double sy = points.Max(p => p.Y) - points.Min(p => p.Y);
            var edgeDistances = plane.Segments.ToDictionary(s => s, s => points.Min(p => plane.DistanceToSegment(p, s)));

            // Three or more edges within the cone cut the embedment back (ACI 318, 17.6.2.1.2).
            var closeEdges = edgeDistances.Values.Where(d => d < halfWidthFactor * embedment).ToList();
            double heff = closeEdges.Count >= 3 ? coneBreakoutChecks.GetReducedEffectiveEmbedment(embedment, closeEdges.Max(), Math.Max(sx, sy)) : embedment;

            KeyValuePair<ISegment3D, double> nearest = edgeDistances.OrderBy(e => e.Value).First();
            (double X, double Y) nearestDirection = plane.Frame(nearest.Key).Direction;
            var acrossDistances = edgeDistances.Where(e => Math.Abs((plane.Frame(e.Key).Direction.X * nearestDirection.X) + (plane.Frame(e.Key).Direction.Y * nearestDirection.Y)) < 0.5).Select(e => e.Value).ToList();

            double ft = group.Sum(i => Math.Max(0.0, tensions[i]));
            (double X, double Y) centroid = (points.Average(p => p.X), points.Average(p => p.Y));
            (double X, double Y) tensileCentre = ft > 0.0
                ? (group.Sum(i => Math.Max(0.0, tensions[i]) * positions[i].X) / ft, group.Sum(i => Math.Max(0.0, tensions[i]) * positions[i].Y) / ft)
                : centroid;
            (double X, double Y) own = positions[anchorIndex];

            var data = new AnchorGeometryData
            {
                ListOfAncAnchorIDs = group.Select(i => anchors[i].UniqueId).ToList(),
                Heff = heff,
                HeffReduction = embedment - heff,
                CaMin = nearest.Value,
                CaMax = acrossDistances.Count > 0 ? acrossDistances.Min() : edgeDistances.Values.Max(),
                SxAnc = sx,
                SyAnc = sy,
                MinimumAnchorSpacing = group.Where(i => i != anchorIndex).Select(i => Distance(own, positions[i])).DefaultIfEmpty(double.PositiveInfinity).Min(),
                Ft = ft,
                TensileCenter = plane.ToGlobal(tensileCentre),
                eNx = Math.Abs(tensileCentre.X - centroid.X),
                eNy = Math.Abs(tensileCentre.Y - centroid.Y),
                Anc = plane.ClippedRectangleArea(
                    points.Min(p => p.X) - (halfWidthFactor * heff), points.Max(p => p.X) + (halfWidthFactor * heff),
                    points.Min(p => p.Y) - (halfWidthFactor * heff), points.Max(p => p.Y) + (halfWidthFactor * heff)),
            };

            if (ft > 0.0)
            {
                AddBlowOutGroups(plane, anchors, positions, tensions, group, embedment, data);
            }

            return data;
        }

        /// <summary>
        /// The rows of anchors closer to an edge than the blow-out limit, one per edge. The failure on
        /// the side face spreads 2·c1 to each side of the row (as far as the edge's ends) and 2·c1
        /// above and below the heads (as far as the block's bottom) (EN 1992-4, 7.2.1.8).
        /// </summary>
        private void AddBlowOutGroups(ConcreteBlockPlane plane, IList<IConnector> anchors, IList<(double X, double Y)> positions, IList<double> tensions, IList<int> group, double embedment, AnchorGeometryData data)
        {
            double limit = coneBreakoutChecks.BlowOutEdgeDistanceFactor * embedment;
            double belowHeads = Math.Max(0.0, plane.Block.Depth - embedment);
            foreach (ISegment3D segment in plane.Segments)
            {
                var row = group.Where(i => plane.DistanceToSegment(positions[i], segment) <= limit).ToList();
                if (row.Count == 0)
                {
                    continue;
                }

                ConcreteBlockPlane.EdgeFrame frame = plane.Frame(segment);
                double c1 = row.Min(i => plane.DistanceToSegment(positions[i], segment));
                double first = row.Min(i => frame.Along(positions[i]));
                double last = row.Max(i => frame.Along(positions[i]));
                double left = Math.Max(0.0, first);
                double right = Math.Max(0.0, frame.Length - last);
                double force = row.Sum(i => Math.Max(0.0, tensions[i]));
                double centre = force > 0.0 ? row.Sum(i => Math.Max(0.0, tensions[i]) * frame.Along(positions[i])) / force : 0.5 * (first + last);
                data.BlowOutAnchorsData[segment] = new BlowOutAnchorGroupData
                {
                    ListOfBlowOutAnchorIDs = row.Select(i => anchors[i].UniqueId).ToList(),
                    BlowOutCriticalAnchorsCount = row.Count,
                    BlowOutSpacing = last - first,
                    BlowOutC1 = c1,
                    BlowOutC2 = Math.Min(left, right),
                    BlowOutEccN = Math.Abs(centre - (0.5 * (first + last))),
                    BlowOutArea = (Math.Min(2.0 * c1, left) + (last - first) + Math.Min(2.0 * c1, right)) * ((2.0 * c1) + Math.Min(2.0 * c1, belowHeads)),
                    BlowOutForce = force,
                };
            }
        }

        private static void ShareShear(AnchorGeometryData shear, AnchorGeometryData data)
        {
            data.CriticalSegmentsLoadCaseIntegralForces = shear.CriticalSegmentsLoadCaseIntegralForces;
            data.IsLoadCaseGridTooDistantFromSegment = shear.IsLoadCaseGridTooDistantFromSegment;
            data.AvcAreas = shear.AvcAreas;
            data.ListOfAvcAnchorIDs = shear.ListOfAvcAnchorIDs;
            data.CaNorm = shear.CaNorm;
            data.CaReductionsPerLoadCase = shear.CaReductionsPerLoadCase;
            data.CaPerp = shear.CaPerp;
            data.CaPerpMax = shear.CaPerpMax;
            data.GridLoadCaseIntegralForceEccentricities = shear.GridLoadCaseIntegralForceEccentricities;
            data.Spacings = shear.Spacings;
            data.IsCa1Reduced = shear.IsCa1Reduced;
        }

        private static double Distance((double X, double Y) a, (double X, double Y) b)
        {
            return Math.Sqrt(((a.X - b.X) * (a.X - b.X)) + ((a.Y - b.Y) * (a.Y - b.Y)));
        }

        /// <summary>The grid's anchors seen from one edge segment.</summary>
        private sealed class EdgeGeometry
        {
            /// <summary>The front anchors' distance to the edge's line, ca1.</summary>
            public double Ca1 { get; set; }

            /// <summary>How much the narrow member rule cut ca1 back.</summary>
            public double Ca1Reduction { get; set; }

            /// <summary>The first and last anchor's position along the edge.</summary>
            public double First { get; set; }

            public double Last { get; set; }

            /// <summary>The room from the outer anchors to the edge's start and end.</summary>
            public double Left { get; set; }

            public double Right { get; set; }

            public double Spacing { get; set; }

            public double Length { get; set; }
        }
    }
}
