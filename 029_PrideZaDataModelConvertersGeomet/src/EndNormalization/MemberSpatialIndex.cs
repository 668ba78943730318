using System;
using System.Collections.Generic;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Converters.Geometric.Position;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Converters.Geometric.EndNormalization;

/// <summary>
///   <para>
///     An axis-aligned BVH over every member of a physical model, replacing the full pairwise scan from <c>O(n²)</c>
///     towards <c>O(n log n)</c> for the merge described in <see cref="MemberEndNormalizer"/>. Each member's entry holds
///     the oriented boxes swept by its segments, built by <see cref="MemberSweptVolume"/>; its bounds enclose those
///     boxes and its axis, padded slightly. A member with neither an axis nor any swept box keeps its entry but is not
///     placed in the tree.
///   </para>
///   <para>
///     Built by top-down median split over the widest axis. A query skips every subtree whose bounds miss the region,
///     because an ancestor's bounds enclose everything beneath them. The index is not changed after construction, so
///     it can be queried from any number of threads.
///   </para>
/// </summary>
internal sealed class MemberSpatialIndex
{
    /// <summary>
    ///   An indexed member, with its axis when it has one and the swept box of each segment one could be built for.
    /// </summary>
    internal readonly record struct Entry(
        Member Member,
        MemberEndNormalizer.MemberAxis? Axis,
        IReadOnlyList<(MemberSegment Segment, OrientedBox Volume)> Volumes);

    /// <remarks>
    ///   The swept volume belongs to the entry rather than living in an array beside <see cref="Entry"/>, because an
    ///   array indexed out of step with a list holding the same members stops meaning anything the first time the two
    ///   orders differ.
    /// </remarks>
    private readonly MemberSpatialIndex.Entry[] _entries;

    private readonly MemberSpatialIndex.Bounds[] _bounds;
    private readonly Dictionary<Guid, int> _indexOf;
    private readonly List<MemberSpatialIndex.Node> _nodes = new();
    private readonly int[] _order;

    const int LeafSize = 8;
    private const double BoundsPadding = 1E-06;

    MemberSpatialIndex(IReadOnlyCollection<Member> members, SegmentPositions positions)
    {
        _entries = new MemberSpatialIndex.Entry[members.Count];
        _bounds = new MemberSpatialIndex.Bounds[members.Count];
        _indexOf = new Dictionary<Guid, int>(members.Count);

        var indexed = new List<int>(members.Count);
        int position = 0;

        foreach (Member member in members)
        {
            _entries[position] = MemberSpatialIndex.Read(member, positions, out MemberSpatialIndex.Bounds? bounds);
            // With a repeated Id the first member keeps the lookup, so TryGetAxis answers for that
            // one, though every copy still gets its own entry.
            _indexOf.TryAdd(member.Id, position);

            if (bounds is { } known)
            {
                _bounds[position] = known;
                indexed.Add(position);
            }

            position++;
        }

        // Only positions with bounds enter the tree, but _entries keeps every member.
        _order = indexed.ToArray();

        if (_order.Length > 0)
        {
            Build(0, _order.Length);
        }
    }

    /// <summary>
    ///   Indexes a model. Every member gets an entry; one with neither an axis nor any swept box is never returned by
    ///   <see cref="Near"/>. Without <paramref name="positions"/> the segments are taken as sourced.
    /// </summary>
    public static MemberSpatialIndex Of(IReadOnlyCollection<Member> members, SegmentPositions positions) =>
        new(members, positions ?? SegmentPositions.AsSourced);

    /// <summary>
    ///   Everything that was indexed, in the order it was given, so that anything walking it visits members in an
    ///   order that does not depend on the tree.
    /// </summary>
    public IReadOnlyList<MemberSpatialIndex.Entry> All => _entries;

    /// <summary>
    ///   The axis <paramref name="member"/> was indexed with, or none when it has no axis.
    /// </summary>
    public bool TryGetAxis(Member member, out MemberEndNormalizer.MemberAxis axis)
    {
        // The dictionary indexer throws KeyNotFoundException for a member that was not in the
        // indexed collection.
        MemberEndNormalizer.MemberAxis? recorded = this._entries[this._indexOf[member.Id]].Axis;
        axis = recorded ?? default;

        return recorded is not null;
    }

    /// <summary>
    ///   Everything whose bounds intersect <paramref name="region"/>, each once and in the order given. This is a
    ///   coarse filter in that boxes are tested rather than distances, so the caller's distance test still runs over
    ///   what comes back, which is also what keeps its answer the same as the one given from a full enumeration.
    /// </summary>
    public List<MemberSpatialIndex.Entry> Near(MemberSpatialIndex.Bounds region)
    {
        var indices = new List<int>();

        if (_nodes.Count > 0)
        {
            var pending = new Stack<int>();
            pending.Push(0);

            while (pending.Count > 0)
            {
                MemberSpatialIndex.Node node = _nodes[pending.Pop()];

                if (!node.Bounds.Intersects(region))
                {
                    continue;
                }

                if (!node.IsLeaf)
                {
                    // Push order does not matter because the result is sorted afterwards.
                    pending.Push(node.Left);
                    pending.Push(node.Right);
                }
                else
                {
                    for (int position = node.From; position < node.To; position++)
                    {
                        // A leaf's bounds enclose up to LeafSize members, so each one is tested on
                        // its own.
                        if (_bounds[_order[position]].Intersects(region))
                        {
                            indices.Add(_order[position]);
                        }
                    }
                }
            }
        }

        // Each position lies in exactly one leaf, so no index repeats. Sorting restores input
        // order whatever the traversal or the split sorts did.
        indices.Sort();

        var fulfilled = new List<MemberSpatialIndex.Entry>(indices.Count);

        foreach (int index in indices)
        {
            fulfilled.Add(_entries[index]);
        }

        return fulfilled;
    }

    private static MemberSpatialIndex.Entry Read(Member member, SegmentPositions positions, out Bounds? bounds)
    {
        MemberEndNormalizer.MemberAxis? axis = MemberEndNormalizer.TryGetAxis(member, out MemberEndNormalizer.MemberAxis read) ? read : null;
        var volumes = new List<(MemberSegment, OrientedBox)>();
        // Bounds start at the axis endpoints when there is an axis, then grow by each swept box.
        Bounds? located = axis is { } known ? new Bounds(known.StartPoint, known.StartPoint).Union(known.EndPoint) : null;

        foreach (MemberSegment segment in member.MemberSegments)
        {
            // A segment whose box cannot be built adds nothing to the volumes or the bounds.
            if (!MemberSweptVolume.TryBuildSegment(segment, positions.Of(segment), member.RotationLcs, out OrientedBox volume))
            {
                continue;
            }

            volumes.Add((segment, volume));
            Bounds region = Bounds.Of(volume);

            located = located is { } so_far ? so_far.Union(region) : region;
        }

        // This stays null when there is neither an axis nor any box, and the member is then kept
        // out of the tree. Each side moves out by 1E-06, so bounds up to 2E-06 apart still
        // intersect.
        bounds = located?.Padded(MemberSpatialIndex.BoundsPadding);

        return new MemberSpatialIndex.Entry(member, axis, volumes);
    }

    private int Build(int from, int to)
    {
        // Needs from < to. The constructor only builds when some member has bounds, and a split
        // never leaves a half empty because it happens only above LeafSize.
        MemberSpatialIndex.Bounds region = this._bounds[this._order[from]];

        for (int index = from + 1; index < to; index++)
        {
            region = region.Union(this._bounds[this._order[index]]);
        }

        // The node is added before its children, so the first call's node is the root at index 0,
        // which Near starts from.
        int node = this._nodes.Count;
        // Left and Right of -1 mark a leaf until the children are known and this node is rewritten
        // below.
        this._nodes.Add(new MemberSpatialIndex.Node(region, from, to, Left: -1, Right: -1));

        // With 20 bounded members the root splits 10 and 10, each of those splits 5 and 5, and
        // those four become leaves.
        if (to - from <= MemberSpatialIndex.LeafSize)
        {
            return node;
        }

        // Dividing by the widest side keeps each half's bounds small, which is what pruning relies on.
        int dimension = MemberSpatialIndex.WidestDimension(region);

        // Only this node's slice of _order is reordered, so ranges already owned by other nodes
        // stay intact. Ties on the centre land in any order, which Near's sort makes harmless.
        Array.Sort(
            this._order,
            index: from,
            length: to - from,
            Comparer<int>.Create((left, right) =>
                this._bounds[left].Centre(dimension).CompareTo(this._bounds[right].Centre(dimension))));

        // For from 0 and to 20 this gives 10. An odd count puts the extra member in the right
        // half.
        int middle = from + ((to - from) / 2);

        int left_child = this.Build(from, middle);
        int right_child = this.Build(middle, to);

        this._nodes[node] = new MemberSpatialIndex.Node(region, from, to, left_child, right_child);

        return node;
    }

    private static int WidestDimension(MemberSpatialIndex.Bounds bounds)
    {
        double along_x = bounds.Max.X - bounds.Min.X;
        double along_y = bounds.Max.Y - bounds.Min.Y;
        double along_z = bounds.Max.Z - bounds.Min.Z;

        // On equal sides x wins over y and y over z.
        if (along_x >= along_y && along_x >= along_z)
        {
            return 0;
        }

        return along_y >= along_z ? 1 : 2;
    }

    internal readonly record struct Bounds(Point3D Min, Point3D Max)
    {
        /// <summary>
        /// This gives a cube of side 2·radius. Radius 0.5 at (1, 1, 1) spans 0.5 to 1.5 on each
        /// axis.
        /// </summary>
        public static MemberSpatialIndex.Bounds Around(Point3D point, double radius) =>
            new(new Point3D(point.X - radius, point.Y - radius, point.Z - radius),
                new Point3D(point.X + radius, point.Y + radius, point.Z + radius));

        /// <summary>
        ///   Encloses <paramref name="box"/> along each world axis.
        /// </summary>
        public static MemberSpatialIndex.Bounds Of(in OrientedBox box)
        {
            // For AxisU (0.6, 0.8, 0), AxisV (-0.8, 0.6, 0), AxisW (0, 0, 1) and halves 5, 1, 2,
            // the half along x is 0.6·5 + 0.8·1 = 3.8, along y 0.8·5 + 0.6·1 = 4.6, and along z 2.
            double half_along_x = MemberSpatialIndex.Bounds.Extent(box.AxisU.X, box.AxisV.X, box.AxisW.X, box);
            double half_along_y = MemberSpatialIndex.Bounds.Extent(box.AxisU.Y, box.AxisV.Y, box.AxisW.Y, box);
            double half_along_z = MemberSpatialIndex.Bounds.Extent(box.AxisU.Z, box.AxisV.Z, box.AxisW.Z, box);

            Point3D centre = box.Center;

            return new MemberSpatialIndex.Bounds(
                new Point3D(centre.X - half_along_x, centre.Y - half_along_y, centre.Z - half_along_z),
                new Point3D(centre.X + half_along_x, centre.Y + half_along_y, centre.Z + half_along_z));
        }

        public MemberSpatialIndex.Bounds Union(MemberSpatialIndex.Bounds other) =>
            new(new Point3D(Math.Min(this.Min.X, other.Min.X),
                    Math.Min(this.Min.Y, other.Min.Y),
                    Math.Min(this.Min.Z, other.Min.Z)),
                new Point3D(Math.Max(this.Max.X, other.Max.X),
                    Math.Max(this.Max.Y, other.Max.Y),
                    Math.Max(this.Max.Z, other.Max.Z)));

        public MemberSpatialIndex.Bounds Union(Point3D point) => this.Union(new MemberSpatialIndex.Bounds(point, point));

        public MemberSpatialIndex.Bounds Padded(double by) =>
            new(new Point3D(this.Min.X - by, this.Min.Y - by, this.Min.Z - by),
                new Point3D(this.Max.X + by, this.Max.Y + by, this.Max.Z + by));

        /// <summary>
        ///   Touching counts: two members meeting at a point are about to be merged, so they should arrive together
        ///   rather than relying on the candidate test to find what intersection missed.
        /// </summary>
        public bool Intersects(MemberSpatialIndex.Bounds other) =>
            this.Min.X <= other.Max.X && this.Max.X >= other.Min.X
            && this.Min.Y <= other.Max.Y && this.Max.Y >= other.Min.Y
            && this.Min.Z <= other.Max.Z && this.Max.Z >= other.Min.Z;

        /// <summary>
        /// Any dimension other than 0 or 1 is read as z.
        /// </summary>
        public double Centre(int dimension) =>
            dimension switch
            {
                0 => (this.Min.X + this.Max.X) / 2,
                1 => (this.Min.Y + this.Max.Y) / 2,
                _ => (this.Min.Z + this.Max.Z) / 2,
            };

        /// <summary>
        ///   How far a box reaches from its centre along a world axis, which for a rotation is the sum of each of its
        ///   three half-extents weighted by how much of that axis the half-extent's own axis lies along.
        /// </summary>
        private static double Extent(double alongWorldX, double alongWorldY, double alongWorldZ, in OrientedBox box) =>
            (Math.Abs(alongWorldX) * box.HalfU) + (Math.Abs(alongWorldY) * box.HalfV) + (Math.Abs(alongWorldZ) * box.HalfW);
    }

    private readonly record struct Node(MemberSpatialIndex.Bounds Bounds, int From, int To, int Left, int Right)
    {
        public bool IsLeaf => this.Left < 0;
    }
}
