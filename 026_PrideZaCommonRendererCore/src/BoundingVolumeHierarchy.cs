using System.Numerics;

namespace PrideZa.Common.Renderer.Core;

/// <summary>A binary tree of bounding volumes answering "what passes this test?".</summary>
/// <remarks>
/// <para>
/// A top-down binned build: every node splits its items into two runs until a node holds a single item. Nodes live in a
/// flat array with <c>-1</c> marking both "no node" and "is a leaf" (the two never coincide). Node indices are packed into
/// an <see cref="int" /> together with the inside flag (by <see cref="Split" />), which bounds the nodes to 2<c>^</c>30.
/// </para>
/// <para>
/// The tree is dynamic: <see cref="Add" />, <see cref="Remove" />, and <see cref="Update" /> change one item's leaf
/// directly and refit the union bounds up to the root, keeping the surface-area metrics current (<see cref="Cost" />,
/// <see cref="IsLoose" />).
/// </para>
/// <para>
/// <see cref="BeginRebuild" /> cuts off a replacement built from a snapshot while the tree keeps answering queries and
/// taking edits; <see cref="EndRebuild" /> then folds in what changed while it worked and swaps the replacement in. Only
/// one rebuild runs at a time.
/// </para>
/// </remarks>
internal sealed partial class BoundingVolumeHierarchy
{
    /// <summary>
    /// How far the cost may rise above what the last build achieved before the tree is worth rebuilding; dynamic edits alone
    /// would otherwise let it degrade without bound.
    /// </summary>
    public const double LooseCostGrowth = 1.25;

    /// <summary>
    /// The least item count whose doubling since the last build makes the tree loose, so a tree with only a few items is not
    /// considered loose after every few additions.
    /// </summary>
    public const int GrowthMinimumLeaves = 32;

    private const int None = -1;
    private const int Bins = 16;

    private int[] _leafOfItem;
    /// <summary>
    /// _freeNode heads a list of freed nodes chained through Parent.
    /// </summary>
    private int _count, _freeNode = None, _nodeCount, _root = None;
    private double _internalArea, _leafArea, _builtCost;
    private int _builtLeaves;
    private Node[] _nodes;
    private Rebuild _rebuild;
    /// <summary>
    /// This set is filled only while a rebuild runs. It is a set, so repeated edits to one item
    /// fold once.
    /// </summary>
    private readonly HashSet<int> _changedSinceSnapshot = new();

    public BoundingVolumeHierarchy()
        : this(Bins, Bins)
    {
    }

    private BoundingVolumeHierarchy(int nodeCapacity, int itemCapacity)
    {
        _nodes = new Node[nodeCapacity];
        _leafOfItem = new int[itemCapacity];
        // Filling with None is required because a default zero would read as "leaf at node 0" and
        // make every item look present.
        _leafOfItem.AsSpan().Fill(None);
    }

    /// <summary>The items in the tree.</summary>
    public int Count => _count;

    /// <summary>The bounds of every item, <see cref="Bounds3.Empty" /> when there are none.</summary>
    public Bounds3 Bounds => _root == None ? Bounds3.Empty : _nodes[_root].Entry.Bounds;

    /// <summary>The total surface area of interior nodes relative to that of leaves; zero when there are no leaves.</summary>
    public double Cost => _leafArea > 0 ? _internalArea / _leafArea : 0;

    /// <summary>
    /// True when the item count has doubled since the last build (and reached at least twice
    /// <see cref="GrowthMinimumLeaves" />), or the cost has grown beyond <see cref="LooseCostGrowth" /> times what the build
    /// achieved.
    /// </summary>
    public bool IsLoose => _count >= 2 * System.Math.Max(_builtLeaves, GrowthMinimumLeaves)
        || _builtLeaves >= 2 && this.Cost > LooseCostGrowth * _builtCost;

    /// <summary>Builds a tree over <paramref name="items" />, with <paramref name="entries" />[i] giving the entry of items[i].</summary>
    public static BoundingVolumeHierarchy Build(ReadOnlySpan<int> items, ReadOnlySpan<BvhEntry> entries)
    {
        int highest = -1;
        foreach (int item in items)
        {
            highest = System.Math.Max(highest, item);
        }

        // A binary tree with n leaves has 2n - 1 nodes, e.g. 10 items need 19. Item ids index
        // _leafOfItem directly, so items {3, 40} need 41 slots.
        var tree = new BoundingVolumeHierarchy(
            System.Math.Max(Bins, (2 * items.Length) - 1),
            System.Math.Max(Bins, highest + 1));

        // With no items no root is allocated, so Bounds is empty and Cost is zero.
        if (items.Length > 0)
        {
            new Builder(tree, items, entries).Run();
        }

        // Recorded for IsLoose. A tree built with 10 leaves turns loose at 64 items, and one with
        // built cost 1.2 turns loose above 1.5.
        tree._builtCost = tree.Cost;
        tree._builtLeaves = tree._count;
        return tree;
    }

    /// <summary>Whether the tree holds the item.</summary>
    public bool Contains(int item) => item >= 0 && item < _leafOfItem.Length && _leafOfItem[item] != None;

    /// <summary>Inserts a new item.</summary>
    public void Add(int item, BvhEntry entry)
    {
        if (this.Contains(item))
        {
            throw new System.InvalidOperationException($"Item {item} is already in the tree.");
        }

        if (item >= _leafOfItem.Length)
        {
            int old = _leafOfItem.Length;
            // Growing to at least double keeps repeated adds amortized. The new slots are filled
            // so they do not read as node 0.
            System.Array.Resize(ref _leafOfItem, System.Math.Max(item + 1, 2 * old));
            _leafOfItem.AsSpan(old).Fill(None);
        }

        int leaf = this.Allocate();
        this.SetLeaf(leaf, parent: None, item, entry);
        this.Insert(leaf);
        this.Changed(item);
    }

    /// <summary>Removes the item.</summary>
    public void Remove(int item)
    {
        int leaf = this.LeafOf(item);
        _leafOfItem[item] = None;
        _count--;

        int parent = _nodes[leaf].Parent;
        this.Free(leaf);
        this.Changed(item);

        // The removed leaf was the root. Resetting the sums to exactly zero drops any rounding
        // left by incremental updates.
        if (parent == None)
        {
            _root = None;
            _leafArea = _internalArea = 0;
            return;
        }

        // Sibling and grandparent are read before Free overwrites the parent node.
        ref Node p = ref _nodes[parent];
        int sibling = p.Left == leaf ? p.Right : p.Left;
        int grandparent = p.Parent;
        _nodes[sibling].Parent = grandparent;
        this.Free(parent);

        if (grandparent == None)
        {
            _root = sibling;
        }
        else
        {
            this.ReplaceChild(grandparent, parent, sibling);
            // The grandparent's bounds may shrink without the removed leaf.
            this.Refit(grandparent);
        }
    }

    /// <summary>Replaces the item's entry, changed or not.</summary>
    public void Update(int item, BvhEntry entry)
    {
        int leaf = this.LeafOf(item);
        this.SetEntry(leaf, entry);
        // A root leaf has no parent, and Refit then does nothing.
        this.Refit(_nodes[leaf].Parent);
        this.Changed(item);
    }

    /// <summary>The entry stored for the item.</summary>
    public BvhEntry EntryOf(int item) => _nodes[this.LeafOf(item)].Entry;

    /// <summary>Partitions the whole tree by descending <paramref name="depth" /> levels, which produces up to 2<c>^</c><paramref name="depth" /> parts.</summary>
    /// <remarks>
    /// Subtrees the visitor excludes on the way down produce no part. A branch reaching a leaf before the requested depth
    /// yields that leaf as a part.
    /// </remarks>
    public void Split<TVisitor>(ref TVisitor visitor, int depth, List<int> parts)
        where TVisitor : struct, IBvhVisitor
    {
        parts.Clear();
        if (_root != None)
        {
            // A part packs node index << 1 with the inside flag. The root starts with the flag
            // clear.
            this.Split(_root << 1, depth, ref visitor, parts);
        }
    }

    /// <summary>Traverses the subtree of a part from <see cref="Split" />.</summary>
    public void Traverse<TVisitor>(int part, ref TVisitor visitor, ref int[] stack)
        where TVisitor : struct, IBvhVisitor
    {
        int top = 0;
        // The stack must have room for at least one entry.
        stack[top++] = part;

        while (top > 0)
        {
            int node = stack[--top];
            ref Node n = ref _nodes[node >> 1];
            bool inside = (node & 1) != 0;

            // Leaves are not passed to Enter; they inherit their parent's inside flag.
            if (n.Left == None)
            {
                visitor.Leaf(n.Right, n.Entry, inside);
                continue;
            }

            if (Enter(ref visitor, n.Entry, inside, out int flag))
            {
                if (top + 2 > stack.Length)
                {
                    System.Array.Resize(ref stack, 2 * stack.Length);
                }

                // Right is pushed first so the left child is visited first.
                stack[top++] = n.Right << 1 | flag;
                stack[top++] = n.Left << 1 | flag;
            }
        }
    }

    private void Split<TVisitor>(int entry, int depth, ref TVisitor visitor, List<int> parts)
        where TVisitor : struct, IBvhVisitor
    {
        ref Node n = ref _nodes[entry >> 1];
        // Depth zero or a leaf ends the descent without testing that node.
        if (depth == 0 || n.Left == None)
        {
            parts.Add(entry);
            return;
        }

        if (!Enter(ref visitor, n.Entry, (entry & 1) != 0, out int inside))
        {
            return;
        }

        this.Split(n.Left << 1 | inside, depth - 1, ref visitor, parts);
        this.Split(n.Right << 1 | inside, depth - 1, ref visitor, parts);
    }

    private static bool Enter<TVisitor>(ref TVisitor visitor, in BvhEntry entry, bool inside, out int flag)
        where TVisitor : struct, IBvhVisitor
    {
        BvhVisit result = visitor.Enter(in entry, inside);
        // Once set, the inside flag passes to the whole subtree, whatever the visitor answers
        // below.
        flag = inside || result == BvhVisit.EnterInside ? 1 : 0;
        return result != BvhVisit.Exclude;
    }

    /// <summary>Snapshots the tree's items for a rebuild; the returned rebuild is run separately.</summary>
    public Rebuild BeginRebuild()
    {
        if (_rebuild is not null)
        {
            throw new System.InvalidOperationException("A rebuild is already running.");
        }

        int[] items = new int[_count];
        BvhEntry[] entries = new BvhEntry[_count];
        int slot = 0;
        for (int item = 0; item < _leafOfItem.Length; item++)
        {
            if (_leafOfItem[item] != None)
            {
                items[slot] = item;
                entries[slot++] = _nodes[_leafOfItem[item]].Entry;
            }
        }

        // Only edits after this snapshot must be folded in.
        _changedSinceSnapshot.Clear();
        // Setting _rebuild starts Changed recording edits from this snapshot on.
        return _rebuild = new Rebuild(items, entries);
    }

    /// <summary>
    /// Folds in the edits that happened since the rebuild's snapshot, then takes the replacement's place.
    /// </summary>
    public void EndRebuild(Rebuild rebuild)
    {
        if (!ReferenceEquals(rebuild, _rebuild) || rebuild.Result is not { } result)
        {
            throw new System.InvalidOperationException("The rebuild is not this tree's running rebuild, or it has not finished.");
        }

        // From here on, edits to this tree are no longer recorded.
        _rebuild = null;

        // The metrics the build itself achieved, before the edits below are folded in.
        double builtCost = result._builtCost;
        int builtLeaves = result._builtLeaves;

        // The live tree's current state wins. Present items are updated or added, absent ones
        // removed if the snapshot held them. Items added and removed again in between need
        // nothing.
        foreach (int item in _changedSinceSnapshot)
        {
            bool inSnapshot = result.Contains(item);
            if (this.Contains(item))
            {
                BvhEntry entry = this.EntryOf(item);
                if (inSnapshot)
                {
                    result.Update(item, entry);
                }
                else
                {
                    result.Add(item, entry);
                }
            }
            else if (inSnapshot)
            {
                result.Remove(item);
            }
        }

        _changedSinceSnapshot.Clear();

        // The replacement's arrays are taken over by reference, not copied.
        _nodes = result._nodes;
        _nodeCount = result._nodeCount;
        _freeNode = result._freeNode;
        _root = result._root;
        _leafOfItem = result._leafOfItem;
        _count = result._count;
        _internalArea = result._internalArea;
        _leafArea = result._leafArea;
        // The build's own metrics are kept, so the folded edits already count towards IsLoose.
        _builtCost = builtCost;
        _builtLeaves = builtLeaves;
    }

    private static double Area(Bounds3 bounds)
    {
        // Empty bounds are infinite and would give NaN, so they count as zero area.
        if (bounds.IsEmpty)
        {
            return 0;
        }

        Vector3 size = bounds.Max - bounds.Min;
        // Surface area 2(xy + yz + zx), in double to limit drift in the running sums. A 1×2×3 box
        // gives 22.
        return 2.0 * (((double)size.X * size.Y) + ((double)size.Y * size.Z) + ((double)size.Z * size.X));
    }

    private int LeafOf(int item)
    {
        if (!this.Contains(item))
        {
            throw new System.InvalidOperationException($"Item {item} is not in the tree.");
        }

        return _leafOfItem[item];
    }

    private void Changed(int item)
    {
        if (_rebuild is not null)
        {
            // Edits are recorded only while a rebuild runs.
            _changedSinceSnapshot.Add(item);
        }
    }

    private void Insert(int leaf)
    {
        if (_root == None)
        {
            _root = leaf;
            return;
        }

        BvhEntry entry = _nodes[leaf].Entry;
        Bounds3 bounds = entry.Bounds;

        // Walk down into the child whose merge with the leaf grows the cost least, stopping once making the leaf a sibling
        // of the current node costs less.
        int index = _root;
        while (_nodes[index].Left != None)
        {
            ref Node node = ref _nodes[index];
            double area = Area(node.Entry.Bounds);
            double merged = Area(node.Entry.Bounds.Union(bounds));
            // Pairing the leaf with this node costs the new parent's area. Descending instead
            // charges this node's growth on top of the child's cost.
            double here = 2.0 * merged;
            double incurred = 2.0 * (merged - area);
            double intoLeft = this.DescentCost(node.Left, bounds) + incurred;
            double intoRight = this.DescentCost(node.Right, bounds) + incurred;
            if (here < intoLeft && here < intoRight)
            {
                break;
            }

            // Ties descend to the right.
            index = intoLeft < intoRight ? node.Left : node.Right;
        }

        int sibling = index;
        int parent = _nodes[sibling].Parent;

        int fresh = this.Allocate();
        // Left is set before SetEntry so the new parent's area counts as interior, added in full
        // from Empty.
        _nodes[fresh] = new Node { Entry = BvhEntry.Empty, Parent = parent, Left = sibling, Right = leaf };
        this.SetEntry(fresh, _nodes[sibling].Entry.Union(entry));
        _nodes[sibling].Parent = fresh;
        _nodes[leaf].Parent = fresh;

        if (parent == None)
        {
            _root = fresh;
        }
        else
        {
            this.ReplaceChild(parent, sibling, fresh);
            this.Refit(parent);
        }
    }

    private double DescentCost(int index, Bounds3 bounds)
    {
        ref Node node = ref _nodes[index];
        double merged = Area(node.Entry.Bounds.Union(bounds));
        // An interior child only grows. A leaf child would gain a new parent covering the merged
        // bounds.
        return node.Left != None ? merged - Area(node.Entry.Bounds) : merged;
    }

    private void ReplaceChild(int parent, int oldChild, int newChild)
    {
        ref Node node = ref _nodes[parent];
        if (node.Left == oldChild)
        {
            node.Left = newChild;
        }
        else
        {
            node.Right = newChild;
        }
    }

    /// <summary>Recomputes bounds up the chain until none changes.</summary>
    private void Refit(int index)
    {
        while (index != None)
        {
            ref Node node = ref _nodes[index];
            BvhEntry entry = _nodes[node.Left].Entry.Union(_nodes[node.Right].Entry);
            // Stopping at an unchanged entry is enough, since ancestors already hold the union.
            if (entry == node.Entry)
            {
                return;
            }

            this.SetEntry(index, entry);
            index = node.Parent;
        }
    }

    private void SetLeaf(int index, int parent, int item, BvhEntry entry)
    {
        // Left = None marks a leaf and Right holds the item id. The entry starts empty so SetEntry
        // adds the full area to the leaf sum.
        _nodes[index] = new Node { Entry = BvhEntry.Empty, Parent = parent, Left = None, Right = item };
        this.SetEntry(index, entry);
        _leafOfItem[item] = index;
        _count++;
    }

    /// <summary>
    /// The delta goes to the interior or leaf sum by the node's Left at call time, so callers must
    /// set Left before calling.
    /// </summary>
    private void SetEntry(int index, BvhEntry entry)
    {
        ref Node node = ref _nodes[index];
        double delta = Area(entry.Bounds) - Area(node.Entry.Bounds);
        if (node.Left != None)
        {
            _internalArea += delta;
        }
        else
        {
            _leafArea += delta;
        }

        node.Entry = entry;
    }

    private int Allocate()
    {
        if (_freeNode != None)
        {
            int reused = _freeNode;
            // Freed nodes chain through Parent, so the head's Parent is the next free node.
            _freeNode = _nodes[reused].Parent;
            return reused;
        }

        if (_nodeCount == _nodes.Length)
        {
            System.Array.Resize(ref _nodes, 2 * _nodes.Length);
        }

        return _nodeCount++;
    }

    private void Free(int index)
    {
        // The entry is cleared while the node still has its old Left, so its area leaves the right
        // sum. Freed nodes chain through Parent.
        this.SetEntry(index, BvhEntry.Empty);
        _nodes[index] = new Node { Entry = BvhEntry.Empty, Parent = _freeNode, Left = None, Right = None };
        _freeNode = index;
    }

    /// <summary>A build over a snapshot of the tree, started by <see cref="BeginRebuild" />.</summary>
    internal sealed class Rebuild
    {
        private readonly int[] _items;
        private readonly BvhEntry[] _entries;
        private BoundingVolumeHierarchy _result;

        internal Rebuild(int[] items, BvhEntry[] entries)
        {
            _items = items;
            _entries = entries;
        }

        /// <summary>
        /// Volatile access publishes the finished tree to the thread that calls EndRebuild. It
        /// stays null until Run completes.
        /// </summary>
        public BoundingVolumeHierarchy Result => Volatile.Read(ref _result);

        /// <summary>
        /// Run reads only the snapshot arrays, never the live tree, so it may run while the tree is
        /// edited.
        /// </summary>
        public void Run() => Volatile.Write(ref _result, BoundingVolumeHierarchy.Build(_items, _entries));
    }

    /// <summary>Builds the tree, partitioning item runs of the order array in place.</summary>
    private readonly ref partial struct Builder
    {
        private readonly BoundingVolumeHierarchy _tree;
        private readonly ReadOnlySpan<int> _items;
        private readonly ReadOnlySpan<BvhEntry> _entries;
        private readonly int[] _order;
        private readonly Vector3[] _centroids;

        // Scratch arrays sized to the number of bins, reused by every node along the way.
        private readonly Bounds3[] _binBounds = new Bounds3[Bins];
        private readonly int[] _binCounts = new int[Bins];
        private readonly double[] _rightArea = new double[Bins - 1];
        private readonly int[] _rightCounts = new int[Bins - 1];

        public void Run()
        {
            var pending = new Stack<Pending>();
            _tree._root = _tree.Allocate();
            pending.Push(new Pending(_tree._root, 0, _items.Length, Parent: None));

            while (pending.TryPop(out Pending task))
            {
                // A one-item range becomes a leaf and ends that branch.
                if (task.End - task.Start == 1)
                {
                    int index = _order[task.Start];
                    _tree.SetLeaf(task.Node, task.Parent, _items[index], _entries[index]);
                    continue;
                }

                var entry = BvhEntry.Empty;
                var centroids = Bounds3.Empty;
                for (int i = task.Start; i < task.End; i++)
                {
                    entry = entry.Union(_entries[_order[i]]);
                    Vector3 centroid = _centroids[_order[i]];
                    // The centroid bounds, not the item bounds, decide the split.
                    centroids = centroids.Union(new Bounds3(centroid, centroid));
                }

                int mid = this.Split(task.Start, task.End, centroids);
                int left = _tree.Allocate();
                int right = _tree.Allocate();
                // Children are linked before SetEntry so this node's area is counted as interior,
                // not leaf.
                _tree._nodes[task.Node] = new Node { Entry = BvhEntry.Empty, Parent = task.Parent, Left = left, Right = right };
                _tree.SetEntry(task.Node, entry);
                pending.Push(new Pending(right, mid, task.End, task.Node));
                // The left range is pushed last so it is built first.
                pending.Push(new Pending(left, task.Start, mid, task.Node));
            }
        }

        /// <summary>
        /// The clamp keeps the top edge in the last bin. With min 0 and scale 1.6, the value 10
        /// gives 16, clamped to 15.
        /// </summary>
        private static int BinOf(float value, float min, float scale) => Math.Clamp((int)((value - min) * scale), 0, Bins - 1);

        private readonly record struct Pending(int Node, int Start, int End, int Parent);
    }

    private struct Node
    {
        public BvhEntry Entry;
        public int Parent;
        public int Left;
        public int Right;
    }
}
