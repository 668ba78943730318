using System.Numerics;
using PrideZa.Geometry;

namespace PrideZa.Common.Renderer.Core;

/// <summary>
/// A retained set of instances.
/// </summary>
/// <remarks>
/// A scene changes only through committed transactions, one at a time.
/// </remarks>
public sealed class Scene
{
    public event Action<Scene>? Committed;

    private const int MaxSpareOperations = 16_384;

    // The slots of the instances; those of removed instances are reused by later commits.
    private readonly SlotList<Slot> _slots = new();

    private readonly SlotList<LabelSlot> _labels = new();

    private readonly List<SceneChangeFeed> _feeds = new();

    private WorldBounds _bounds = WorldBounds.Empty;

    // A removed instance may have been the one that set a bound, so the next read
    // recomputes it.
    private bool _boundsStale;

    // The engine whose meshes the scene holds; the first named, empty if none.
    private object? _meshOwner;
    internal System.Threading.Lock Gate { get; } = new();

    private SceneTransaction.OperationLists? _spareLists;

    /// <summary>The bounds of all instances in the scene.</summary>
    public WorldBounds Bounds
    {
        get
        {
            using System.Threading.Lock.Scope _ = Gate.EnterScope();
            // Rebuilt only from slots that have a handle, so freed slots add nothing.
            if (_boundsStale)
            {
                _bounds = WorldBounds.Empty;
                for (int i = 0; i < _slots.Count; i++)
                    if (_slots[i].Handle is not null)
                        _bounds = _bounds.Union(_slots[i].WorldBounds);
                _boundsStale = false;
            }
            return _bounds;
        }
    }

    /// <summary>The bounds of the instances whose categories include any of <paramref name="categories"/>, visible or hidden alike.</summary>
    public WorldBounds BoundsOf(CategoryMask categories) => BoundsOf(categories, false, null);

    /// <summary>The bounds of the visible instances whose categories include any of <paramref name="categories"/>.</summary>
    public WorldBounds VisibleBoundsOf(CategoryMask categories) => BoundsOf(categories, true, null);

    /// <summary>The bounds of the visible instances whose categories include any of <paramref name="categories"/> and whose pick id is in <paramref name="pickIds"/>.</summary>
    public WorldBounds VisibleBoundsOf(CategoryMask categories, IReadOnlySet<uint> pickIds)
        => BoundsOf(categories, true, pickIds);

    /// <summary>The nonzero pick ids of the visible instances whose categories include any of <paramref name="categories"/>.</summary>
    public IReadOnlySet<uint> PickIdsOf(CategoryMask categories)
    {
        var pickIds = new HashSet<uint>();
        using System.Threading.Lock.Scope _ = Gate.EnterScope();
        for (int i = 0; i < _slots.Count; i++)
        {
            var instance = _slots[i].Instance;
            // Pick id 0 is never reported.
            if (!instance.Visible || instance.PickId == 0) continue;
            if ((instance.Categories.Bits & categories.Bits) != 0)
                pickIds.Add(instance.PickId);
        }
        return pickIds;
    }

    private WorldBounds BoundsOf(CategoryMask categories, bool visibleOnly, IReadOnlySet<uint>? pickIds)
    {
        using System.Threading.Lock.Scope _ = Gate.EnterScope();
        var bounds = WorldBounds.Empty;
        for (int i = 0; i < _slots.Count; i++)
        {
            var instance = _slots[i].Instance;
            if ((instance.Categories.Bits & categories.Bits) == 0) continue;
            if (visibleOnly && !instance.Visible) continue;
            // With no id set, every matching instance counts; with one, an instance whose pick id
            // is 0 counts only if the set holds 0.
            if (pickIds is null || pickIds.Contains(instance.PickId))
                bounds = bounds.Union(_slots[i].WorldBounds);
        }
        return bounds;
    }

    /// <summary>
    /// How far the visible instances whose categories include any of <paramref name="categories"/> reach from
    /// <paramref name="origin"/> along each of <paramref name="directions"/>, and the vertex that reaches that far, relative to
    /// the origin: what <see cref="Camera.FitTo"/> fits. Negative infinity where nothing is visible. Instances whose bounds
    /// cannot beat the reach found so far are skipped without reading their vertices.
    /// </summary>
    public void VisibleReachOf(CategoryMask categories, Point3D origin, ReadOnlySpan<Vector3> directions,
        Span<float> reach, Span<Vector3> farthest)
    {
        reach[..directions.Length].Fill(float.NegativeInfinity);
        farthest[..directions.Length].Clear();
        using System.Threading.Lock.Scope _ = Gate.EnterScope();
        for (int i = 0; i < _slots.Count; i++)
        {
            var slot = _slots[i];
            if (slot.Handle is null || !slot.Instance.Visible
                || (slot.Instance.Categories.Bits & categories.Bits) == 0
                || !CanReachFarther(SceneSpace.Bounds(slot.WorldBounds, origin), directions, reach))
                continue;
            var world = SceneSpace.Transform(slot.Instance.Transform, origin);
            foreach (var position in slot.Instance.Mesh.Data.Positions)
            {
                var point = Vector3.Transform(position, world);
                for (int d = 0; d < directions.Length; d++)
                {
                    var along = Vector3.Dot(point, directions[d]);
                    if (along > reach[d])
                    {
                        reach[d] = along;
                        farthest[d] = point;
                    }
                }
            }
        }
    }

    /// <summary>True if the farthest corner of <paramref name="box"/> along some of <paramref name="directions"/> reaches farther than that direction's <paramref name="reach"/>; the farthest corner reaches <c>dot(center, n) + dot(half, |n|)</c>. False for an empty box.</summary>
    private static bool CanReachFarther(Bounds3 box, ReadOnlySpan<Vector3> directions, ReadOnlySpan<float> reach)
    {
        if (box.IsEmpty) return false;
        var center = box.Center;
        var half = box.Size * 0.5f;
        for (int i = 0; i < directions.Length; i++)
        {
            if (Vector3.Dot(center, directions[i]) + Vector3.Dot(half, Vector3.Abs(directions[i])) > reach[i])
                return true;
        }
        return false;
    }

    /// <summary>Starts a transaction that edits this scene.</summary>
    public SceneTransaction BeginTransaction()
        => new(this, Interlocked.Exchange(ref _spareLists, null) ?? new SceneTransaction.OperationLists());

    internal void Spare(SceneTransaction.OperationLists lists)
    {
        lists.Operations.Clear(MaxSpareOperations);
        lists.Labels.Clear(MaxSpareOperations);
        // A later spare replaces any earlier one, so at most one set is kept for reuse.
        Volatile.Write(ref _spareLists, lists);
    }

    internal void ForEachInstance(Action<Instance, WorldBounds> visit)
    {
        using System.Threading.Lock.Scope _ = Gate.EnterScope();
        for (int i = 0; i < _slots.Count; i++)
            if (_slots[i].Handle is not null)
                visit(_slots[i].Instance, _slots[i].WorldBounds);
    }

    // Every live item at the moment the feed was opened, so a view set up on a scene it
    // was not subscribed to yet picks up what it will never receive as changes.
    public SceneChangeFeed OpenChangeFeed()
    {
        using System.Threading.Lock.Scope _ = Gate.EnterScope();
        // The snapshot and the feed's registration happen under one hold of the gate, so no commit
        // can fall between them and be missed or seen twice.
        var contents = new PagedList<SceneChange>();
        for (int slot = 0; slot < _slots.Count; slot++)
        {
            if (_slots[slot].Handle is not null)
                contents.Add(new SceneChange(slot, _slots[slot].Instance, _slots[slot].WorldBounds));
        }
        var labelContents = new PagedList<LabelChange>();
        for (int slot = 0; slot < _labels.Count; slot++)
        {
            if (_labels[slot].Handle is not null)
                labelContents.Add(new LabelChange(slot, _labels[slot].Label));
        }
        var feed = new SceneChangeFeed(this, contents, labelContents);
        _feeds.Add(feed);
        return feed;
    }

    // Declares the engine every mesh of a commit belongs to and one commit then checks.
    public void BindMeshOwner(object owner)
    {
        ArgumentNullException.ThrowIfNull(owner);
        using System.Threading.Lock.Scope _ = Gate.EnterScope();
        // Binding the same owner again is allowed; another owner throws once one is held.
        ThrowIfOwnedByAnother(_meshOwner, owner);
        _meshOwner = owner;
    }

    internal void CloseFeed(SceneChangeFeed feed)
    {
        using System.Threading.Lock.Scope _ = Gate.EnterScope();
        _feeds.Remove(feed);
    }

    private readonly record struct Slot(InstanceHandle Handle, Instance Instance,
        WorldBounds WorldBounds);

    private readonly record struct LabelSlot(LabelHandle Handle, Label Label);

    internal void Commit(SceneTransaction transaction,
        PagedList<SceneTransaction.Operation> operations,
        PagedList<SceneTransaction.LabelOperation> labelOperations)
    {
        using System.Threading.Lock.Scope _ = Gate.EnterScope();
        try
        {
            // Validate and AddMeshReferences run before any state changes, so a throw from either
            // leaves the slots, bounds, owner and feeds untouched.
            var removed = Validate(transaction, operations, labelOperations);
            AddMeshReferences(operations);
            // Holds the owner that Validate settled on: the existing one, or the first met in this
            // commit, or null if neither exists.
            _meshOwner = removed;
            // Apply releases the references of replaced and removed instances, so the new
            // references must already be taken; a removal in this commit could otherwise drop a
            // mesh's count to zero while another instance is committed onto it.
            Apply(operations);
            Apply(labelOperations);
        }
        finally
        {
            // Inside the gate, both on success and on a failed validation.
            foreach (SceneTransaction.Operation operation in operations)
                if (operation.Kind == SceneTransaction.OperationKind.Add)
                    operation.Handle.AddedBy = null;
            foreach (SceneTransaction.LabelOperation operation in labelOperations)
                if (operation.Kind == SceneTransaction.OperationKind.Add)
                    operation.Handle.AddedBy = null;
        }
        // Raised only when the commit succeeded; a throw above leaves before this line.
        Committed?.Invoke(this);
    }

    private object? Validate(SceneTransaction transaction,
        PagedList<SceneTransaction.Operation> operations,
        PagedList<SceneTransaction.LabelOperation> labelOperations)
    {
        // The first owner met among programs, meshes and texts binds all the others, across
        // instances and labels alike.
        var owner = _meshOwner;
        HashSet<SceneHandle>? removed = null;
        foreach (SceneTransaction.Operation op in operations)
        {
            ThrowIfNotInScene(op.Kind, op.Handle, transaction, ref removed);
            if (op.Kind != SceneTransaction.OperationKind.Remove)
            {
                var program = op.Instance.Material.Program;
                if (program is not null)
                {
                    if (op.Instance.Transparent)
                        throw new InvalidOperationException("A registered program draws opaque instances only.");
                    ThrowIfOwnedByAnother(owner, program.Owner);
                    owner = program.Owner;
                }
            }
            if (op.Kind != SceneTransaction.OperationKind.Remove
                && op.Instance.Fades && !op.Instance.Transparent
                && op.Instance.Material.Topology == MeshTopology.Triangles)
            {
                throw new InvalidOperationException(
                    "An opaque instance of triangles cannot fade; only a transparent instance or a line blends.");
            }
            for (int i = 0; op.Kind != SceneTransaction.OperationKind.Remove && i < MeshCount(op.Instance); i++)
            {
                var mesh = MeshAt(op.Instance, i);
                ThrowIfOwnedByAnother(owner, mesh.Owner);
                owner = mesh.Owner;
                if (mesh.Data.Topology != op.Instance.Material.Topology)
                {
                    throw new InvalidOperationException(
                        $"The instance's material draws {op.Instance.Material.Topology}, which mesh {i} of the instance does not hold; 0 is its own mesh, the others its chain's.");
                }
                var streams = op.Instance.Material.Streams;
                for (int n = 0; n < streams.Count; n++)
                {
                    var stream = streams[n];
                    // A missing stream gives a null format, which never equals the material's, so
                    // a missing stream and a stream of another format both throw.
                    if (mesh.Data.FindStream(stream.Semantic)?.Format != stream.Format)
                    {
                        throw new InvalidOperationException(
                            $"The instance's material reads the mesh stream {stream.Semantic} as {stream.Format}, which mesh {i} of the instance lacks; 0 is its own mesh, the others its chain's.");
                    }
                }
            }
        }
        foreach (SceneTransaction.LabelOperation op in labelOperations)
        {
            ThrowIfNotInScene(op.Kind, op.Handle, transaction, ref removed);
            if (op.Kind != SceneTransaction.OperationKind.Remove)
            {
                ThrowIfOwnedByAnother(owner, op.Label.Text.Owner);
                owner = op.Label.Text.Owner;
            }
        }
        return owner;
    }

    private void ThrowIfNotInScene(SceneTransaction.OperationKind kind, SceneHandle handle,
        SceneTransaction transaction, ref HashSet<SceneHandle>? removed)
    {
        if (kind == SceneTransaction.OperationKind.Add) return;
        // An update or removal needs a handle of this scene that is either in a slot or was added
        // earlier in this same transaction, and was not already removed by it.
        bool inScene = ReferenceEquals(handle.Scene, this)
            && (handle.Slot >= 0 || ReferenceEquals(handle.AddedBy, transaction))
            && removed?.Contains(handle) != true;
        if (!inScene)
        {
            throw new InvalidOperationException(
                handle is LabelHandle ? "The label is not in this scene." : "The instance is not in this scene.");
        }
        // Recording the removal makes a later update or removal of the same handle in this
        // transaction throw; the set is created only on the first removal.
        if (kind == SceneTransaction.OperationKind.Remove) (removed ??= new()).Add(handle);
    }

    private static void AddMeshReferences(PagedList<SceneTransaction.Operation> operations)
    {
        for (int op = 0; op < operations.Count; op++)
        {
            if (operations[op].Kind == SceneTransaction.OperationKind.Remove) continue;
            if (TryAddReferences(operations[op].Instance)) continue;
            // TryAddReferences has already undone its own partial references, so only those of
            // earlier operations are released here, and a throw leaves no count raised.
            RemoveBefore(op);
            throw new InvalidOperationException("A mesh of the instance is released. Hold its MeshLease until the instance is committed.");
        }
        void RemoveBefore(int limit)
        {
            for (int op = 0; op < limit; op++)
                if (operations[op].Kind != SceneTransaction.OperationKind.Remove)
                    RemoveReferences(operations[op].Instance);
        }
    }

    // Takes every reference or releases the ones taken, so the count is exact at
    // every step and no concurrent release done in between is undone.
    private static bool TryAddReferences(in Instance instance)
    {
        for (int i = 0; i < MeshCount(instance); i++)
        {
            if (MeshAt(instance, i).TryAddReference()) continue;
            for (int taken = 0; taken < i; taken++) MeshAt(instance, taken).RemoveReference();
            return false;
        }
        return true;
    }

    private static void RemoveReferences(in Instance instance)
    {
        for (int i = 0; i < MeshCount(instance); i++) MeshAt(instance, i).RemoveReference();
    }

    private static int MeshCount(in Instance instance)
    {
        // One own mesh, plus the chain's meshes when Detail is present; an instance without Detail
        // has exactly one.
        return 1 + (instance.Detail?.Meshes.Length ?? 0);
    }

    internal static Mesh MeshAt(in Instance instance, int index)
    {
        // Index 0 is the instance's own mesh; index i above 0 is Detail.Meshes[i - 1].
        return index == 0 ? instance.Mesh : instance.Detail!.Meshes[index - 1];
    }

    private void Apply(PagedList<SceneTransaction.Operation> operations)
    {
        foreach (SceneTransaction.Operation operation in operations)
        {
            InstanceHandle handle = operation.Handle;
            // Operations run in order, so an update or removal of a handle added earlier in this
            // commit finds the slot that the addition set.
            int slot = operation.Kind == SceneTransaction.OperationKind.Add ? _slots.Take() : handle.Slot;
            if (operation.Kind != SceneTransaction.OperationKind.Add)
            {
                RemoveReferences(_slots[slot].Instance);
            }
            if (operation.Kind == SceneTransaction.OperationKind.Remove)
            {
                _slots.Free(slot);
                handle.Slot = SceneHandle.NotInScene;
                // The removed instance may have set an edge of the stored bounds, so they are
                // rebuilt on the next read.
                _boundsStale = true;
            }
            else
            {
                _slots[slot] = new Slot(handle, operation.Instance, operation.WorldBounds);
                handle.Slot = slot;
                // A union can only grow the bounds, which is exact for an addition; an update is
                // marked stale below.
                _bounds = _bounds.Union(operation.WorldBounds);
                // An update replaces the instance the stored bound was taken from.
                _boundsStale |= operation.Kind == SceneTransaction.OperationKind.Update;
            }
            // Every open feed gets every change in commit order; a removal carries a null instance
            // and empty bounds.
            foreach (SceneChangeFeed feed in _feeds)
            {
                feed.Record(operation.Kind == SceneTransaction.OperationKind.Remove
                    ? new SceneChange(slot, null, WorldBounds.Empty)
                    : new SceneChange(slot, operation.Instance, operation.WorldBounds));
            }
        }
    }

    private void Apply(PagedList<SceneTransaction.LabelOperation> operations)
    {
        foreach (SceneTransaction.LabelOperation operation in operations)
        {
            LabelHandle handle = operation.Handle;
            int slot = operation.Kind == SceneTransaction.OperationKind.Add ? _labels.Take() : handle.Slot;
            // Labels hold no mesh references, so nothing is released before the slot is freed or
            // overwritten.
            if (operation.Kind == SceneTransaction.OperationKind.Remove)
            {
                _labels.Free(slot);
                handle.Slot = SceneHandle.NotInScene;
            }
            else
            {
                _labels[slot] = new LabelSlot(handle, operation.Label);
                handle.Slot = slot;
            }
            foreach (SceneChangeFeed feed in _feeds)
                feed.Record(new LabelChange(slot, operation.Kind == SceneTransaction.OperationKind.Remove
                    ? null : operation.Label));
        }
    }

    // Rejects an owner other than the one the scene already holds content of.
    private static void ThrowIfOwnedByAnother(object? current, object owner)
    {
        // A null current owner accepts any owner.
        if (current is not null && !ReferenceEquals(current, owner))
            throw new InvalidOperationException("The scene holds meshes, texts or programs of another engine. A scene can show those of one engine only.");
    }
}

/// <summary>One instance slot's change: the slot and, for an addition or an update, the instance and its bounds.</summary>
public readonly record struct SceneChange(int Slot, Instance? Instance, WorldBounds WorldBounds);

/// <summary>Collects a scene's changes until they are taken, in order of their occurrence.</summary>
public sealed class SceneChangeFeed : IDisposable
{
    private readonly Scene _scene;

    // Filled under the scene's gate, swapped for an empty one on taking.
    private PagedList<SceneChange> _pending;

    private PagedList<LabelChange> _pendingLabels;

    internal SceneChangeFeed(Scene scene, PagedList<SceneChange> contents,
        PagedList<LabelChange> labelContents)
    {
        _scene = scene;
        _pending = contents;
        _pendingLabels = labelContents;
    }

    public SceneChanges TakeChanges()
    {
        using System.Threading.Lock.Scope _ = _scene.Gate.EnterScope();
        IReadOnlyList<SceneChange> instances = _pending;
        IReadOnlyList<LabelChange> labels = _pendingLabels;
        // The filled list is swapped out under the gate, so Record never writes to a list already
        // handed to the caller; when nothing is pending, the empty list is kept and no new one is
        // made.
        if (_pending.Count > 0) _pending = new PagedList<SceneChange>();
        else instances = [];
        if (_pendingLabels.Count > 0) _pendingLabels = new PagedList<LabelChange>();
        else labels = [];
        return new SceneChanges(instances, labels);
    }

    /// <summary>
    /// After this the scene records nothing more into the feed.
    /// </summary>
    public void Dispose() => _scene.CloseFeed(this);

    internal void Record(SceneChange change) => _pending.Add(change);
    internal void Record(LabelChange change) => _pendingLabels.Add(change);
}

/// <summary>The instance and label changes taken from a feed in one gulp, each in order of occurrence.</summary>
public readonly record struct SceneChanges(
    IReadOnlyList<SceneChange> Instances, IReadOnlyList<LabelChange> Labels);

/// <summary>An object's tie to the scene it is in.</summary>
/// <remarks>
/// This base only ties the object to its scene, so the object cannot be committed onto
/// another scene.
/// </remarks>
public abstract class SceneHandle
{
    internal const int NotInScene = -1;

    /// <summary>
    /// Set to a slot index by Apply and reset to NotInScene on removal.
    /// </summary>
    internal int Slot { get; set; } = NotInScene;

    private protected SceneHandle(Scene scene, SceneTransaction addedBy)
    {
        Scene = scene;
        AddedBy = addedBy;
    }

    internal Scene Scene { get; }
    /// <summary>
    /// The transaction that created the handle, until that transaction's commit clears it.
    /// </summary>
    internal SceneTransaction? AddedBy { get; set; }
}
