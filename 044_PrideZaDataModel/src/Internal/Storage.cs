using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Notifications;

namespace PrideZa.DataModel.Internal;

/// <summary>
/// A copy-on-write store of the data: the entities themselves plus the reference <see cref="Index{TKey,TValue,TPayload}"/>.
/// Forks are cheap because the underlying structures share structure; either side of a fork is mutated independently afterwards.
/// </summary>
internal partial class Storage
{
    private readonly object _lock = new();

    // How many merges this store has accepted. Only ever moves forward.
    private long _generation;

    // The generation of the store this one was forked from; moved along on a merge-back
    // when the fork was still current.
    private long _sourceGeneration;

    public bool IsReadOnly { get; private init; }

    /// <summary>Bumps on every merge that changed data, and on every merge that does not track changes.</summary>
    public long Generation { get { lock (_lock) return _generation; } }

    /// <summary>The generation of the store this one was forked from.</summary>
    public long SourceGeneration { get { lock (_lock) return _sourceGeneration; } }

    public CopyOnWriteDictionary<Guid, Entity> Data { get; private set; } = new();

    /// <summary>
    /// Entity id to the ids it refers to. ReferencedBy holds the same edges reversed, and
    /// MergeRelations keeps the two mirrored.
    /// </summary>
    public Index<Guid, Guid, RelationData> References { get; private set; } = new();

    public Index<Guid, Guid, RelationData> ReferencedBy { get; private set; } = new();

    public Storage()
    {
    }

    public Storage(IEnumerable<Entity> initialData)
    {
        StorageUpdater updater = new(this);
        foreach (Entity entity in initialData)
        {
            updater.Set(entity, true);
        }
    }

    /// <summary>
    /// Creates a zero-copy fork of this storage with independent sets of indices and dictionaries, but the entities themselves are shared.
    /// </summary>
    public Storage Fork(bool asReadOnly)
    {
        // Locked so the generation recorded as the source matches the data being forked.
        lock (_lock)
        {
            return new Storage
            {
                Data = Data.Fork(asReadOnly),
                References = References.Fork(asReadOnly),
                ReferencedBy = ReferencedBy.Fork(asReadOnly),
                IsReadOnly = asReadOnly,
                _sourceGeneration = _generation
            };
        }
    }

    /// <summary>
    /// Merges the changes accumulated in <paramref name="storage"/> fork back into this store.
    /// <para>
    /// The result is returned as a <see cref="DataChanges"/> instance; <c>null</c> means both stores share
    /// the same data or the merge changed nothing.
    /// </para>
    /// </summary>
    public DataChanges? MergeWith(Storage storage, bool trackChanges)
    {
        return MergeWith(storage, trackChanges, TransactionContext.None, refuseChangedSinceFork: false, out _);
    }

    /// <summary>
    /// Merges the changes accumulated in <paramref name="storage"/> fork back into this store, under both
    /// stores' locks, so racing commits serialize.
    /// </summary>
    /// <param name="refuseChangedSinceFork">
    /// Refuses, rather than merges, a fork whose edited entities were written in this store between the
    /// fork being taken and this merge; <paramref name="refused"/> is then set and nothing is merged.
    /// </param>
    public DataChanges? MergeWith(Storage storage, bool trackChanges, ITransactionContext context,
        bool refuseChangedSinceFork, out bool refused)
    {
        refused = false;
        Dictionary<Guid, Entity?>? mergedChange;
        Dictionary<Guid, EntityUpdates>? updatedEntities;
        Dictionary<Guid, Type>? removedTypes;
        CopyOnWriteDictionary<Guid, Entity> originalData;
        Storage? snapshot;
        bool changed;

        // The fork's lock is always taken before this store's. Any other path that takes both must
        // keep that order.
        lock (storage._lock)
        {
            // all merged let's do nothing
            if (Data.OwnerId == storage.Data.OwnerId)
            {
                return null;
            }

            lock (_lock)
            {
                // Checked before any merge work, so a refused fork leaves both stores exactly as
                // they were.
                if (refuseChangedSinceFork && WritesChangedSinceFork(storage))
                {
                    refused = true;
                    return null;
                }

                originalData = Data;
                // A three-way merge: the fork's data, this store's data, and the root they shared
                // when the fork was taken.
                CopyOnWriteDictionaryMerger merger = new(storage.Data, Data, storage.Data.BaseRoot, trackChanges);
                CopyOnWriteDictionary<Guid, Entity> mergedData = merger.Merge(
                    out mergedChange,
                    out updatedEntities,
                    out removedTypes);

                (Index<Guid, Guid, RelationData> mergedReferences, Index<Guid, Guid, RelationData> mergedReferencedBy) =
                    MergeRelations(storage, mergedData);

                Data = mergedData;
                References = mergedReferences;
                ReferencedBy = mergedReferencedBy;

                // The fork is spent; carry the merged data into a fresh one for any continued work.
                storage.Data = storage.Data.Fork(false);

                // mergedChange is null when changes are not tracked, so changed is then false.
                // When it is not null, the other two outputs are read as non-null.
                changed = mergedChange is not null
                    && (mergedChange.Count > 0 || updatedEntities!.Count > 0 || removedTypes!.Count > 0);

                // If nothing was committed to this store since the fork, the fork was built from
                // exactly what this store is now, so they stand on the same commit.
                bool forkIsCurrent = storage._sourceGeneration == _generation;
                // Without tracking, whether anything changed is unknown, so the generation moves
                // on regardless.
                if (changed || !trackChanges)
                {
                    _generation++;
                }

                // forkIsCurrent was computed before the bump. Example: this store at 4 and the
                // fork sourced at 4; after a changing merge, both are at 5. Had this store been at
                // 6, the fork would stay at 4.
                if (forkIsCurrent)
                {
                    storage._sourceGeneration = _generation;
                }

                // Taken under the lock, so the snapshot holds exactly this merge's result and no
                // later commit.
                snapshot = changed ? Fork(true) : null;
            }
        }

        if (!changed)
        {
            return null;
        }

        return new DataChanges(
            mergedChange, updatedEntities, removedTypes, new StorageAccessor(snapshot), context, originalData);
    }

    /// <summary>
    /// True if an entity the fork set or removed is, in this store, no longer what the fork started from:
    /// present on one side only, or a different instance.
    /// </summary>
    private bool WritesChangedSinceFork(Storage fork)
    {
        CopyOnWriteDictionary<Guid, Entity>.Node? forkedFrom = fork.Data.BaseRoot;
        List<Guid> setIds = [];
        List<Guid> removedIds = [];
        // Collects the ids the fork set or removed relative to the root it was forked from.
        CopyOnWriteDictionaryDiff.Collect(fork.Data.Root, forkedFrom, setIds, removedIds);

        foreach (Guid id in setIds.Concat(removedIds))
        {
            CopyOnWriteDictionary<Guid, Entity>.Node? node = forkedFrom;
            Entity? atFork = null;
            // With no base root, nothing existed at fork time. The lookup starts at depth 0.
            bool existedAtFork = node?.TryGetValue(
                new CopyOnWriteDictionary<Guid, Entity>.KeyHash(in id), 0, out atFork) == true;
            bool isInThis = Data.TryGetValue(id, out Entity? current);

            // Compared by reference: replacing an entity counts as a change even when the new
            // instance has equal content.
            if (existedAtFork != isInThis || (existedAtFork && !ReferenceEquals(atFork, current)))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Returns the first aggregating back reference. RefuseSecondParents keeps merged stores at no
    /// more than one.
    /// </summary>
    public bool TryGetAggregateParent(Guid id, out Guid parent)
    {
        foreach (KeyValuePair<Guid, RelationData> backReference in ReferencedBy.Get(id))
        {
            if (backReference.Value.Flags.HasFlag(RelationFlags.Aggregate))
            {
                parent = backReference.Key;
                return true;
            }
        }

        parent = Guid.Empty;
        return false;
    }

    /// <summary>
    /// The indices after the fork's edits are laid over this store's, checking first that they leave it
    /// whole. Called under both stores' locks, so what it inspects here cannot move during the merge.
    /// </summary>
    private (Index<Guid, Guid, RelationData> References, Index<Guid, Guid, RelationData> ReferencedBy)
        MergeRelations(Storage fork, CopyOnWriteDictionary<Guid, Entity> merged)
    {
        List<Guid> written = [];
        List<Guid> removed = [];
        // Diffs the merged data against this store's current root, so only what the merge brings
        // into this store is listed.
        CopyOnWriteDictionaryDiff.Collect(merged.Root, Data.Root, written, removed);

        // Runs first, so no index work is done for a write to an entity removed since the fork.
        RefuseResurrections(fork, written);

        // Writable forks of this store's indices. The originals stay as they are until the caller
        // assigns these, so a throw below discards them.
        Index<Guid, Guid, RelationData> references = References.Fork(asReadOnly: false);
        Index<Guid, Guid, RelationData> referencedBy = ReferencedBy.Fork(asReadOnly: false);

        // The edges of every written or removed entity are dropped, noting the aggregations released,
        // then the fork's edges of the written ones are laid on, noting the children taken. The
        // refusals below judge the graph as a whole once all writes are in place, not edge by edge.
        HashSet<(Guid Owner, Guid Child)> released = [];
        HashSet<Guid> taken = [];

        foreach (Guid id in written.Concat(removed))
        {
            foreach (KeyValuePair<Guid, RelationData> old in references.Get(id))
            {
                // Relies on the mirror: each forward edge has a back edge to remove.
                referencedBy.Remove(old.Key, id);
                if (old.Value.Flags.HasFlag(RelationFlags.Aggregate))
                {
                    released.Add((id, old.Key));
                }
            }

            references.Remove(id);
        }

        foreach (Guid id in written)
        {
            foreach (KeyValuePair<Guid, RelationData> fresh in fork.References.Get(id))
            {
                references.Add(id, fresh.Key, fresh.Value);
                referencedBy.Add(fresh.Key, id, fresh.Value);
                if (fresh.Value.Flags.HasFlag(RelationFlags.Aggregate))
                {
                    taken.Add(fresh.Key);
                }
            }
        }

        // Run in this order, only once every edge is in place. A child released by one owner and
        // taken by another therefore passes.
        RefuseDanglingReferences(fork, merged, references, referencedBy, written, removed);
        RefuseOrphans(fork, merged, referencedBy, released);
        RefuseSecondParents(merged, referencedBy, taken);

        return (references, referencedBy);
    }

    /// <summary>
    /// Refuses a write to an entity that existed when the fork was taken but has since been removed
    /// from this store.
    /// </summary>
    private void RefuseResurrections(Storage fork, List<Guid> written)
    {
        CopyOnWriteDictionary<Guid, Entity>.Node? forkedFrom = fork.Data.BaseRoot;
        // A fork of an empty store has no base root, so nothing in it can be revived.
        if (forkedFrom is null)
        {
            return;
        }

        foreach (Guid id in written)
        {
            CopyOnWriteDictionary<Guid, Entity>.KeyHash keyHash = new(in id);
            if (forkedFrom.TryGetValue(keyHash, 0, out Entity? persisted) && !Data.TryGetValue(id, out _))
            {
                ThrowHelpers.ThrowRemovedEntityWritten(id, persisted.GetType());
            }
        }
    }

    /// <summary>
    /// Judges each released aggregation against the graph this merge would leave, the merged indices,
    /// rather than against the store that lost the edge.
    /// </summary>
    /// <param name="referencedBy">The indices as the merge leaves them.</param>
    /// <param name="released">Every object an edge was released from, as (owner, child).</param>
    private static void RefuseOrphans(Storage fork, CopyOnWriteDictionary<Guid, Entity> merged,
        Index<Guid, Guid, RelationData> referencedBy, HashSet<(Guid Owner, Guid Child)> released)
    {
        CopyOnWriteDictionary<Guid, Entity>.Node? forkedFrom = fork.Data.BaseRoot;
        foreach ((Guid owner, Guid id) in released)
        {
            // A child removed by the merge, or still held by another aggregating parent, is not an
            // orphan.
            if (!merged.TryGetValue(id, out Entity? child) || CountAggregatingParents(referencedBy, id) > 0)
            {
                continue;
            }

            // An unowned survivor is refused only when the fork's base did not already show this
            // owner aggregating it.
            if (!OwnedWhenForked(forkedFrom, owner, id))
            {
                ThrowHelpers.ThrowAggregateChildOrphaned(id, child.GetType());
            }
        }
    }

    /// <summary>
    /// True if <paramref name="owner"/> held <paramref name="child"/> as an aggregate when the fork was taken.
    /// </summary>
    private static bool OwnedWhenForked(CopyOnWriteDictionary<Guid, Entity>.Node? forkedFrom, Guid owner, Guid child)
    {
        if (forkedFrom is null)
        {
            return false;
        }

        CopyOnWriteDictionary<Guid, Entity>.KeyHash ownerKey = new(in owner);
        if (!forkedFrom.TryGetValue(ownerKey, 0, out Entity? ownerAtFork))
        {
            return false;
        }

        return StorageUpdater.HeldReferences(ownerAtFork).TryGetValue(child, out RelationData held)
            && held.Flags.HasFlag(RelationFlags.Aggregate);
    }

    /// <summary>
    /// No entity may end up with two aggregating parents. <paramref name="taken"/> holds every child the
    /// commit gave an aggregating edge, and the count is over the merged indices.
    /// </summary>
    private static void RefuseSecondParents(CopyOnWriteDictionary<Guid, Entity> merged,
        Index<Guid, Guid, RelationData> referencedBy, HashSet<Guid> taken)
    {
        foreach (Guid id in taken)
        {
            // Counted over the merged indices, so parents from this store and from the fork are
            // both seen.
            if (CountAggregatingParents(referencedBy, id) > 1)
            {
                // The child may be absent from the merged data; its type is then reported as null.
                Type? typeOf = merged.TryGetValue(id, out Entity? merging) ? merging.GetType() : null;
                ThrowHelpers.ThrowSecondAggregatingParent(id, typeOf);
            }
        }
    }

    /// <summary>
    /// Only back edges carrying Aggregate count. Loose and plain references do not.
    /// </summary>
    private static int CountAggregatingParents(Index<Guid, Guid, RelationData> referencedBy, Guid id)
    {
        int aggregatingParents = 0;
        foreach (KeyValuePair<Guid, RelationData> backReference in referencedBy.Get(id))
        {
            if (backReference.Value.Flags.HasFlag(RelationFlags.Aggregate))
            {
                aggregatingParents++;
            }
        }

        return aggregatingParents;
    }
}
