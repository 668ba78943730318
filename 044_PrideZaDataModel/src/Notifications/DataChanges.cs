/*
 * Packages one commit's added, updated and removed entities for notification handlers. The
 * internal constructor keeps the raw maps as AddedSource and UpdatedSource. When an accessor is
 * given, it exposes Added and Updated through views that attach each entity to the accessor on
 * first read and cache it, so later reads of a key get the stored attached instance. Subset builds
 * one receiver's share from dictionaries the caller has already filled, and its second overload
 * carries over the source's Context and PreviousData. Previous is derived lazily from
 * PreviousData, for the updated and removed ids only.
 */
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Internal;

namespace PrideZa.DataModel.Notifications;

/// <summary>
/// What a committed transaction did to the entities a subscriber cares about.
/// </summary>
public class DataChanges
{
    /// <summary>
    /// Cache for Previous: null until the first read, after which the same dictionary is returned.
    /// </summary>
    private IReadOnlyDictionary<Guid, Entity>? _previous;

    public IReadOnlyDictionary<Guid, Entity> Added { get; }

    public IReadOnlyDictionary<Guid, EntityUpdates> Updated { get; }

    public IReadOnlyDictionary<Guid, Type> Removed { get; }

    /// <summary>
    /// The updated and removed entities as they were before the transaction.
    /// </summary>
    public IReadOnlyDictionary<Guid, Entity> Previous => _previous ??= CollectPrevious();

    /// <summary>
    /// The accessor the entities are attached with.
    /// </summary>
    internal IEntityAccessor? Accessor { get; private init; }

    /// <summary>
    /// The committed state the transaction moved away from.
    /// </summary>
    private CopyOnWriteDictionary<Guid, Entity>? PreviousData { get; init; }

    /// <summary>
    /// The maps exactly as passed in, with nothing attached; routing and CollectPrevious iterate
    /// these so that reading ids and types does not attach every entity.
    /// </summary>
    internal IReadOnlyDictionary<Guid, Entity> AddedSource { get; }

    internal IReadOnlyDictionary<Guid, EntityUpdates> UpdatedSource { get; }

    /// <summary>
    /// Public form without an accessor: Added and Updated are the given dictionaries themselves,
    /// Context stays TransactionContext.None and PreviousData stays null, so Previous is empty.
    /// </summary>
    public DataChanges(
        Dictionary<Guid, Entity> added,
        Dictionary<Guid, EntityUpdates> updated,
        Dictionary<Guid, Type> removed)
        : this(added, updated, removed, accessor: null)
    {
    }

    /// <summary>
    /// Replaced only by the six-argument constructor or by the second Subset overload.
    /// </summary>
    public ITransactionContext Context { get; private init; } = TransactionContext.None;

    /// <summary>
    /// With an accessor, <see cref="Added"/> and <see cref="Updated"/> hand out their
    /// entities attached to it.
    /// </summary>
    internal DataChanges(
        Dictionary<Guid, Entity> added,
        Dictionary<Guid, EntityUpdates> updated,
        Dictionary<Guid, Type> removed,
        IEntityAccessor? accessor)
    {
        Accessor = accessor;
        Removed = removed;
        AddedSource = added;
        UpdatedSource = updated;

        // No copies are made: both the plain form and the view form read the passed dictionaries,
        // so later changes to them show through.
        if (accessor is null)
        {
            Added = added;
            Updated = updated;
        }
        else
        {
            // The views are built once here and their caches live as long as this object, so an
            // entity attached for one reader is reused for the next.
            Added = new AttachedEntityView(added, accessor);
            Updated = new AttachedEntityUpdatesView(updated, accessor);
        }
    }

    internal DataChanges(
        Dictionary<Guid, Entity> added,
        Dictionary<Guid, EntityUpdates> updated,
        Dictionary<Guid, Type> removed,
        IEntityAccessor? accessor,
        ITransactionContext context,
        CopyOnWriteDictionary<Guid, Entity>? previousData)
        : this(added, updated, removed, accessor)
    {
        Context = context;
        PreviousData = previousData;
    }

    /// <summary>
    /// The part of a commit's changes that one receiver gets. The given dictionaries
    /// are used as they are, without copying.
    /// </summary>
    internal static DataChanges Subset(
        Dictionary<Guid, Entity> added,
        Dictionary<Guid, EntityUpdates> updated,
        Dictionary<Guid, Type> removed,
        IEntityAccessor accessor)
    {
        // Uses the accessor-free constructor, so Added and Updated are the passed dictionaries
        // with no attaching views, while Accessor is still set through the initializer; values are
        // handed out exactly as the caller stored them.
        return new DataChanges(added, updated, removed) { Accessor = accessor };
    }

    /// <inheritdoc cref="Subset(Dictionary{Guid,Entity}, Dictionary{Guid,EntityUpdates}, Dictionary{Guid,Type}, IEntityAccessor)"/>
    internal static DataChanges Subset(
        DataChanges source,
        Dictionary<Guid, Entity> added,
        Dictionary<Guid, EntityUpdates> updated,
        Dictionary<Guid, Type> removed,
        IEntityAccessor accessor)
    {
        // Like the other overload, plus the source's Context and PreviousData, so a receiver's
        // Previous comes from the same committed state, limited to its own updated and removed
        // ids.
        return new DataChanges(added, updated, removed)
        {
            Accessor = accessor,
            Context = source.Context,
            PreviousData = source.PreviousData,
        };
    }

    private IReadOnlyDictionary<Guid, Entity> CollectPrevious()
    {
        // Added ids are never looked up, since only updated and removed entities have an earlier
        // version.
        var previous = new Dictionary<Guid, Entity>();
        if (PreviousData is null)
        {
            return previous;
        }

        // Example: Updated {A}, Removed {B} and a PreviousData holding A but not B give Previous
        // {A}. An id in both maps is written twice with the same value, which the indexer, unlike
        // Add, allows.
        foreach (Guid id in UpdatedSource.Keys.Concat(Removed.Keys))
        {
            if (PreviousData.TryGetValue(id, out Entity? entity))
            {
                previous[id] = entity;
            }
        }

        return previous;
    }

    /// <summary>
    /// The committed map with every value attached once, on first access.
    /// </summary>
    private sealed class AttachedEntityView : IReadOnlyDictionary<Guid, Entity>
    {
        private readonly Dictionary<Guid, Entity> _source;
        private readonly IEntityAccessor _accessor;
        /// <summary>
        /// Attached entities by id; a concurrent map so several handlers can read the view at once.
        /// </summary>
        private readonly ConcurrentDictionary<Guid, Entity> _cache;

        public AttachedEntityView(Dictionary<Guid, Entity> source, IEntityAccessor accessor)
        {
            _source = source;
            _accessor = accessor;
            _cache = new ConcurrentDictionary<Guid, Entity>();
        }

        public Entity this[Guid key]
        {
            get
            {
                if (_cache.TryGetValue(key, out Entity? cached))
                {
                    return cached;
                }
                // Attach runs before GetOrAdd, so two racing readers may both attach, but GetOrAdd
                // keeps the first stored value and both return it. A key missing from the source
                // throws KeyNotFoundException from _source before the cache is touched.
                return _cache.GetOrAdd(key, _source[key].Attach(_accessor));
            }
        }
        /// <summary>
        /// Keys, Count and ContainsKey answer from the source and never attach.
        /// </summary>
        public IEnumerable<Guid> Keys => _source.Keys;
        /// <summary>
        /// Lazy: entities are attached as the enumeration reaches them, so stopping early leaves
        /// the rest unattached.
        /// </summary>
        public IEnumerable<Entity> Values
        {
            get
            {
                foreach (KeyValuePair<Guid, Entity> pair in _source)
                {
                    yield return GetOrAttach(pair.Key, pair.Value);
                }
            }
        }
        public int Count => _source.Count;
        public bool ContainsKey(Guid key) => _source.ContainsKey(key);

        public bool TryGetValue(Guid key, [MaybeNullWhen(false)] out Entity value)
        {
            if (_cache.TryGetValue(key, out value))
            {
                return true;
            }
            if (_source.TryGetValue(key, out Entity? raw))
            {
                // Same cache-then-attach path as the indexer, but a missing key returns false
                // instead of throwing.
                value = _cache.GetOrAdd(key, raw.Attach(_accessor));
                return true;
            }
            value = null;
            return false;
        }

        public IEnumerator<KeyValuePair<Guid, Entity>> GetEnumerator()
        {
            foreach (KeyValuePair<Guid, Entity> pair in _source)
            {
                yield return new KeyValuePair<Guid, Entity>(pair.Key, GetOrAttach(pair.Key, pair.Value));
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>
        /// Shared by Values and the enumerator, so iterating and indexing hand out the same cached
        /// instance.
        /// </summary>
        private Entity GetOrAttach(Guid key, Entity raw)
        {
            if (_cache.TryGetValue(key, out Entity? cached))
            {
                return cached;
            }
            return _cache.GetOrAdd(key, raw.Attach(_accessor));
        }
    }

    /// <summary>
    /// Updates whose entities are attached once, on first access.
    /// </summary>
    private sealed class AttachedEntityUpdatesView : IReadOnlyDictionary<Guid, EntityUpdates>
    {
        private readonly Dictionary<Guid, EntityUpdates> _source;
        private readonly IEntityAccessor _accessor;
        /// <summary>
        /// Wrapped updates by id, filled the same way as the entity cache above.
        /// </summary>
        private readonly ConcurrentDictionary<Guid, EntityUpdates> _cache;

        public AttachedEntityUpdatesView(Dictionary<Guid, EntityUpdates> source, IEntityAccessor accessor)
        {
            _source = source;
            _accessor = accessor;
            _cache = new ConcurrentDictionary<Guid, EntityUpdates>();
        }

        public EntityUpdates this[Guid key]
        {
            get
            {
                if (_cache.TryGetValue(key, out EntityUpdates? cached))
                {
                    return cached;
                }
                return _cache.GetOrAdd(key, Wrap(_source[key]));
            }
        }
        public IEnumerable<Guid> Keys => _source.Keys;
        public IEnumerable<EntityUpdates> Values
        {
            get
            {
                foreach (KeyValuePair<Guid, EntityUpdates> pair in _source)
                {
                    yield return GetOrWrap(pair.Key, pair.Value);
                }
            }
        }
        public int Count => _source.Count;
        public bool ContainsKey(Guid key) => _source.ContainsKey(key);

        public bool TryGetValue(Guid key, [MaybeNullWhen(false)] out EntityUpdates value)
        {
            if (_cache.TryGetValue(key, out value))
            {
                return true;
            }
            if (_source.TryGetValue(key, out EntityUpdates? raw))
            {
                value = _cache.GetOrAdd(key, Wrap(raw));
                return true;
            }
            value = null;
            return false;
        }

        public IEnumerator<KeyValuePair<Guid, EntityUpdates>> GetEnumerator()
        {
            foreach (KeyValuePair<Guid, EntityUpdates> pair in _source)
            {
                yield return new KeyValuePair<Guid, EntityUpdates>(pair.Key, GetOrWrap(pair.Key, pair.Value));
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();

        private EntityUpdates GetOrWrap(Guid key, EntityUpdates raw)
        {
            if (_cache.TryGetValue(key, out EntityUpdates? cached))
            {
                return cached;
            }
            return _cache.GetOrAdd(key, Wrap(raw));
        }

        /// <summary>
        /// Only the entity is attached; PropertiesChanged and ChangedMask pass through unchanged,
        /// so filtering sees the same masks as the raw update.
        /// </summary>
        private EntityUpdates Wrap(EntityUpdates raw)
        {
            return new EntityUpdates(raw.Entity.Attach(_accessor), raw.PropertiesChanged, raw.ChangedMask);
        }
    }
}
