namespace PrideZa.ConnectionCheck.GeometricCalculations.AnchorsInteractionBetweenBasePlates
{
    using CI.Geometry3D;
    using PrideZa.ConnectionCheck.GeometricCalculations.ConeBreakoutAreas;
    using SyneLin.Connections.Model;

    /// <summary>
    /// Whether the concrete failures of anchors of one base plate reach the anchors of another base
    /// plate on the same concrete block.
    /// </summary>
    public interface IAnchorsInteractionBetweenBasePlates
    {
        /// <summary>True when the anchor's tension cone overlaps the cone of an anchor of another base plate.</summary>
        bool IsAnchorInteractingInTension(IConnector anchor);

        /// <summary>True when the anchor's shear breakout overlaps the breakout of an anchor of another base plate.</summary>
        bool IsAnchorInteractingInShear(IConnector anchor);

        /// <summary>True when a concrete block carries base plates (each a Winkler contact) on more than one of its surfaces.</summary>
        bool AreMoreWinklersOnOneConcreteBlockAndMoreSurfaces();
    }

    /// <summary>
    /// The anchor cones of different base plates on one block, seen in the block's surface: a tension
    /// cone reaches 1.5·hef from its anchor (hef the anchor's embedment), a shear breakout 1.5·ca1
    /// (ca1 the anchor's distance to the nearest edge); two anchors interact when their squares of
    /// those half widths overlap. Anchors of the same base plate are one group and never interact.
    /// </summary>
    public class AnchorsInteractionBetweenBasePlates : IAnchorsInteractionBetweenBasePlates
    {
        private const double ConeHalfWidthFactor = 1.5;

        /// <summary>Base plate normals closer than this (cosine) lie on one surface of the block.</summary>
        private const double ParallelTolerance = 1e-6;

        private readonly IList<IOpenAnchorGrid> anchorGrids;
        private readonly Dictionary<IConcreteBlock, ConcreteBlockPlane> planes = new Dictionary<IConcreteBlock, ConcreteBlockPlane>();

        public AnchorsInteractionBetweenBasePlates(IEnumerable<IOpenAnchorGrid> anchorGrids)
        {
            ArgumentNullException.ThrowIfNull(anchorGrids);
            this.anchorGrids = anchorGrids.Where(g => g?.ConcreteBlock?.Geometry?.Outline != null).ToList();
        }

        public bool IsAnchorInteractingInTension(IConnector anchor)
        {
            return IsInteracting(anchor, (plane, a, grid) => a.Length);
        }

        public bool IsAnchorInteractingInShear(IConnector anchor)
        {
            return IsInteracting(anchor, (plane, a, grid) =>
            {
                (double X, double Y) position = plane.AnchorPosition(a, grid);
                return plane.Segments.Select(s => plane.DistanceToSegment(position, s)).DefaultIfEmpty(0.0).Min();
            });
        }

        public bool AreMoreWinklersOnOneConcreteBlockAndMoreSurfaces()
        {
            foreach (IGrouping<IConcreteBlock, IOpenAnchorGrid> block in anchorGrids.GroupBy(g => g.ConcreteBlock))
            {
                var basePlates = block.Select(g => g.BasePlate).Where(p => p != null).GroupBy(p => p.UniqueId).Select(p => p.First()).ToList();
                for (int i = 0; i < basePlates.Count; i++)
                {
                    for (int j = i + 1; j < basePlates.Count; j++)
                    {
                        Vector3D a = basePlates[i].LCS.AxisZ.Normalize;
                        Vector3D b = basePlates[j].LCS.AxisZ.Normalize;
                        if (Math.Abs(Math.Abs(a | b) - 1.0) > ParallelTolerance)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// True when a square of the reach around the anchor overlaps the square around an anchor of
        /// another base plate on the same block (the reach of each anchor given by its own length).
        /// </summary>
        private bool IsInteracting(IConnector anchor, Func<ConcreteBlockPlane, IConnector, IOpenAnchorGrid, double> reachLength)
        {
            ArgumentNullException.ThrowIfNull(anchor);
            IOpenAnchorGrid own = anchorGrids.FirstOrDefault(g => g.Fasteners.Any(f => f.UniqueId == anchor.UniqueId));
            if (own == null)
            {
                return false;
            }

            ConcreteBlockPlane plane = GetPlane(own.ConcreteBlock);
            (double X, double Y) position = plane.AnchorPosition(anchor, own);
            double ownReach = ConeHalfWidthFactor * reachLength(plane, anchor, own);
            foreach (IOpenAnchorGrid other in anchorGrids.Where(g => g.ConcreteBlock == own.ConcreteBlock && g.BasePlate?.UniqueId != own.BasePlate?.UniqueId))
            {
                foreach (IConnector otherAnchor in other.Fasteners)
                {
                    (double X, double Y) otherPosition = plane.AnchorPosition(otherAnchor, other);
                    double reach = ownReach + (ConeHalfWidthFactor * reachLength(plane, otherAnchor, other));
                    if (Math.Abs(position.X - otherPosition.X) < reach && Math.Abs(position.Y - otherPosition.Y) < reach)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        private ConcreteBlockPlane GetPlane(IConcreteBlock block)
        {
            if (!planes.TryGetValue(block, out ConcreteBlockPlane plane))
            {
                plane = new ConcreteBlockPlane(block);
                planes.Add(block, plane);
            }

            return plane;
        }
    }
}
