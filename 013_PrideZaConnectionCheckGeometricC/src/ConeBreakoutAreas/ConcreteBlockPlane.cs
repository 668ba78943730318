namespace PrideZa.ConnectionCheck.GeometricCalculations.ConeBreakoutAreas
{
    using CI.Geometry3D;
    using SyneLin.ConnectionCalculator;
    using SyneLin.Connections.Model;

    /// <summary>
    /// A concrete block's top surface in the XY plane of the block's LCS: anchors and edges are
    /// placed there, each edge segment of the outline gets its direction and outward normal, and
    /// areas are cut by the outline.
    /// </summary>
    internal sealed class ConcreteBlockPlane
    {
        private readonly List<(double X, double Y)> polygon;
        private readonly Dictionary<ISegment3D, EdgeFrame> frames = new Dictionary<ISegment3D, EdgeFrame>();

        public ConcreteBlockPlane(IConcreteBlock block)
        {
            Block = block ?? throw new ArgumentNullException(nameof(block));
            Segments = block.Geometry.Outline.Segments.ToList();

            var points = new List<IPoint3D>();
            GeomOperation.ConvertPolylineToPointList(block.Geometry.Outline, points, false);
            polygon = points.Select(ToLocal).ToList();

            // Positive signed area: the outline runs counter-clockwise about the block's Z axis.
            bool counterClockwise = SignedArea(polygon) > 0.0;
            foreach (ISegment3D segment in Segments)
            {
                (double X, double Y) start = ToLocal(segment.StartPoint);
                (double X, double Y) end = ToLocal(segment.EndPoint);
                double length = Math.Sqrt(((end.X - start.X) * (end.X - start.X)) + ((end.Y - start.Y) * (end.Y - start.Y)));
                (double X, double Y) direction = length > 0.0 ? ((end.X - start.X) / length, (end.Y - start.Y) / length) : (1.0, 0.0);
                (double X, double Y) outward = counterClockwise ? (direction.Y, -direction.X) : (-direction.Y, direction.X);
                frames[segment] = new EdgeFrame(start, direction, outward, length);
            }
        }

        public IConcreteBlock Block { get; }

        /// <summary>The edge segments of the outline, as the block holds them.</summary>
        public IList<ISegment3D> Segments { get; }

        /// <summary>The point's coordinates in the block's surface.</summary>
        public (double X, double Y) ToLocal(IPoint3D point)
        {
            IPoint3D local = Block.LCS.TransformToLCS(point);
            return (local.X, local.Y);
        }

        /// <summary>The point of the block's surface in global coordinates.</summary>
        public IPoint3D ToGlobal((double X, double Y) point)
        {
            return Block.LCS.TransformToGCS(new Point3D(point.X, point.Y, 0.0));
        }

        /// <summary>The anchor's centre in the block's surface (placed by its grid's LCS).</summary>
        public (double X, double Y) AnchorPosition(IConnector anchor, IOpenConnectorGrid grid)
        {
            return ToLocal(grid.LCS.TransformToGCS(AnalyticGeometryCalculator.ConvertPointToIPoint3D(anchor.PositionInGrid)));
        }

        /// <summary>The vector's components in the block's surface.</summary>
        public (double X, double Y) ToLocal(Vector3D vector)
        {
            Vector3D local = Block.LCS.TransformToLCS(vector);
            return (local.DirectionX, local.DirectionY);
        }

        public EdgeFrame Frame(ISegment3D segment) => frames[segment];

        /// <summary>The distance from the point to the edge segment (to its nearest point).</summary>
        public double DistanceToSegment((double X, double Y) point, ISegment3D segment)
        {
            EdgeFrame frame = frames[segment];
            double along = Math.Max(0.0, Math.Min(frame.Length, frame.Along(point)));
            double dx = point.X - (frame.Start.X + (frame.Direction.X * along));
            double dy = point.Y - (frame.Start.Y + (frame.Direction.Y * along));
            return Math.Sqrt((dx * dx) + (dy * dy));
        }

        /// <summary>The area of the block's surface inside the rectangle (the rectangle cut by the outline).</summary>
        public double ClippedRectangleArea(double minX, double maxX, double minY, double maxY)
        {
            List<(double X, double Y)> clipped = polygon;
            clipped = Clip(clipped, p => p.X - minX, (a, b) => Cross(a, b, minX, true));
            clipped = Clip(clipped, p => maxX - p.X, (a, b) => Cross(a, b, maxX, true));
            clipped = Clip(clipped, p => p.Y - minY, (a, b) => Cross(a, b, minY, false));
            clipped = Clip(clipped, p => maxY - p.Y, (a, b) => Cross(a, b, maxY, false));
            return Math.Abs(SignedArea(clipped));
        }

        private static double SignedArea(IList<(double X, double Y)> points)
        {
            double area = 0.0;
            for (int i = 0; i < points.Count; i++)
            {
                (double X, double Y) a = points[i];
                (double X, double Y) b = points[(i + 1) % points.Count];
                area += (a.X * b.Y) - (b.X * a.Y);
            }

            return 0.5 * area;
        }

        /// <summary>One step of Sutherland-Hodgman clipping against the half plane where inside(p) ≥ 0.</summary>
        private static List<(double X, double Y)> Clip(List<(double X, double Y)> points, Func<(double X, double Y), double> inside, Func<(double X, double Y), (double X, double Y), (double X, double Y)> cross)
        {
            var result = new List<(double X, double Y)>();
            for (int i = 0; i < points.Count; i++)
            {
                (double X, double Y) current = points[i];
                (double X, double Y) previous = points[(i + points.Count - 1) % points.Count];
                bool currentIn = inside(current) >= 0.0;
                bool previousIn = inside(previous) >= 0.0;
                if (currentIn)
                {
                    if (!previousIn)
                    {
                        result.Add(cross(previous, current));
                    }

                    result.Add(current);
                }
                else if (previousIn)
                {
                    result.Add(cross(previous, current));
                }
            }

            return result;
        }

        private static (double X, double Y) Cross((double X, double Y) a, (double X, double Y) b, double value, bool atX)
        {
            double t = atX ? (value - a.X) / (b.X - a.X) : (value - a.Y) / (b.Y - a.Y);
            return (a.X + (t * (b.X - a.X)), a.Y + (t * (b.Y - a.Y)));
        }

        /// <summary>An edge segment in the block's surface: start, unit direction, outward unit normal, length.</summary>
        internal readonly struct EdgeFrame
        {
            public EdgeFrame((double X, double Y) start, (double X, double Y) direction, (double X, double Y) outward, double length)
            {
                Start = start;
                Direction = direction;
                Outward = outward;
                Length = length;
            }

            public (double X, double Y) Start { get; }

            public (double X, double Y) Direction { get; }

            public (double X, double Y) Outward { get; }

            public double Length { get; }

            /// <summary>The position of the point along the edge, from its start.</summary>
            public double Along((double X, double Y) point) => ((point.X - Start.X) * Direction.X) + ((point.Y - Start.Y) * Direction.Y);

            /// <summary>The distance of the point inside the block from the edge's line.</summary>
            public double Inward((double X, double Y) point) => -(((point.X - Start.X) * Outward.X) + ((point.Y - Start.Y) * Outward.Y));

            /// <summary>The component of the vector towards the edge (outwards).</summary>
            public double Towards((double X, double Y) vector) => (vector.X * Outward.X) + (vector.Y * Outward.Y);
        }
    }
}
