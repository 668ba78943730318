/*
 * Stores entities in a persistent vector of crates, where each crate holds either a local entity
 * or an id and type to be looked up through an optional accessor. Reads go through the indexer,
 * which resolves a crate with the list's accessor and throws when nothing is found; enumeration
 * and searches are built on it. Every edit produces a new list that shares the accessor of the
 * list it came from. The nested Builder does batch edits on a mutable copy of the vector. The
 * internal interface members attach the list to another accessor, clone locals, remove by id and
 * compute a cached stored form.
 */
namespace PrideZa.DataModel.Collections
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Immutable;
    using System.Diagnostics;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using PrideZa.DataModel.Internal;
    using PrideZa.DataModel.Internal.Collections;

    /// <summary>
    /// An immutable list of single/multiple entities that are resolved on-demand.
    ///
    /// Due to the lazy nature and the nature error handling, the class is not thread-safe.
    /// </summary>
    /// <typeparam name="T">The type of the entity</typeparam>
    [DebuggerTypeProxy(typeof(EntityListDebuggerProxy<>))]
    [DebuggerDisplay("Count = {Count}")]
    [CollectionBuilder(typeof(EntityList), "Create")]
    public class EntityList<T>
        :
        IImmutableList<T>,
        IReadOnlyCollection<T>,
        IReadOnlyList<T>,
        IEntityCollectionInternal
        where T : Entity
    {
        /// <summary>
        /// Shared empty instance with no accessor; CreateBuilder starts from it.
        /// </summary>
        public static readonly EntityList<T> Empty = new (null, RrbVector<EntityCrate>.Empty);

        private readonly RrbVector<EntityCrate> _items;

        private readonly IEntityAccessor? _entityAccessor;

        /// <summary>
        /// Lazily computed stored form, filled in by Attach when both accessors are null and reused
        /// by IsStoredAs.
        /// </summary>
        private EntityList<T>? _storedForm;

        /// <summary>
        /// Wraps each given entity as a local crate, keeping the source order, and leaves the list
        /// without an accessor.
        /// </summary>
        public EntityList(ImmutableList<Entity> locals)
        {
            var builder = RrbVector<EntityCrate>.CreateBuilder();
            foreach (var e in locals)
            {
                builder.Append(new EntityCrate(e));
            }

            _items = builder.Create();
            _entityAccessor = null;
        }

        internal EntityList(IEntityAccessor? entityAccessor, RrbVector<EntityCrate> items)
        {
            _entityAccessor = entityAccessor;
            _items = items;
        }


        internal EntityList(IEntityAccessor? entityAccessor, EntityCrate[] items)
        {
            _entityAccessor = entityAccessor;
            var builder = RrbVector<EntityCrate>.CreateBuilder();
            foreach (var crate in items)
            {
                builder.Append(crate);
            }

            _items = builder.Create();
        }

        /// <summary>
        /// Copies the crates into a new array in list order, so changing the array does not affect
        /// this list.
        /// </summary>
        internal EntityCrate[] GetCrates()
        {
            var result = new EntityCrate[_items.Count];
            int i = 0;
            foreach (var item in _items)
            {
                result[i] = item;
                i++;
            }

            return result;
        }

        public T this[int index]
        {
            get
            {
                // A local crate returns its entity; otherwise Fetch looks up the id through the
                // list's accessor. A null result throws with the crate's id rather than returning
                // null.
                var entity = _items[index].Fetch<T>(_entityAccessor);
                if (entity == null)
                {
                    ThrowHelpers.ThrowEntityNotFound(_items[index].Id);
                }

                return entity;
            }
        }

        public int Count => _items.Count;

        public EntityList<T> Add(T value)
        {
            // Appends a local crate; the new list keeps this list's accessor through With.
            return With(_items.Append(new EntityCrate(value)));
        }

        public EntityList<T> AddReference(Guid id, Type type)
        {
            // Appends a reference crate holding only the id and type, resolved later by the
            // indexer.
            return With(_items.Append(new EntityCrate(id, type)));
        }

        /// <summary>
        /// Unlike the span overload, this always returns a new list, even when items is empty.
        /// </summary>
        public EntityList<T> AddRange(IEnumerable<T> items)
        {
            var v = _items;
            foreach (var item in items)
            {
                v = v.Append(new EntityCrate(item));
            }

            return With(v);
        }

        public EntityList<T> AddRange(ReadOnlySpan<T> items)
        {
            // An empty span returns the same instance, so no new list is allocated.
            if (items.IsEmpty)
            {
                return this;
            }

            var v = _items;
            foreach (var t in items)
            {
                v = v.Append(new EntityCrate(t));
            }

            return With(v);
        }

        public EntityList<T> Clear()
        {
            if (_items.Count == 0)
            {
                return this;
            }

            // Keeps the accessor, so references added later can still be resolved.
            return new EntityList<T>(_entityAccessor, RrbVector<EntityCrate>.Empty);
        }

        public IEnumerator<T> GetEnumerator()
        {
            // Resolves each item through the indexer, so a reference that cannot be found throws
            // partway through enumeration.
            for (int i = 0; i < _items.Count; i++)
            {
                yield return this[i];
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public int IndexOf(T item, int index, int count, IEqualityComparer<T>? equalityComparer)
        {
            if (index < 0 || index > _items.Count)
            {
                ThrowHelpers.ThrowArgumentOutOfRange(nameof(index));
            }

            // End is exclusive: index 1 with count 3 gives end 4 and checks positions 1, 2 and 3.
            var end = index + count;
            if (count < 0 || end > _items.Count)
            {
                ThrowHelpers.ThrowArgumentOutOfRange(nameof(count));
            }

            // Comparison is on resolved entities, so every crate in the range is fetched.
            equalityComparer ??= EqualityComparer<T>.Default;

            for (int i = index; i < end; i++)
            {
                if (equalityComparer.Equals(this[i], item))
                {
                    return i;
                }
            }

            return -1;
        }

        public EntityList<T> Insert(int index, T element)
        {
            return With(_items.Insert(index, new EntityCrate(element)));
        }

        public EntityList<T> InsertRange(int index, IEnumerable<T> items)
        {
            // Splits the vector at index and joins the two parts around the new crates, keeping
            // the original order on both sides.
            var before = _items.Slice(0, index);
            var after = _items.Slice(index, _items.Count);

            var middle = RrbVector<EntityCrate>.Empty;
            foreach (var item in items)
            {
                middle = middle.Append(new EntityCrate(item));
            }

            return With(before.Concat(middle).Concat(after));
        }

        public int LastIndexOf(T item, int index, int count, IEqualityComparer<T>? equalityComparer)
        {
            if (index < 0 || index >= _items.Count)
            {
                ThrowHelpers.ThrowArgumentOutOfRange(nameof(index));
            }

            // Index is where the backward scan starts: index 4 with count 3 gives start 2, and the
            // scan runs 4, 3, 2, returning the highest match.
            var start = index - count + 1;
            if (count < 0 || start < 0)
            {
                ThrowHelpers.ThrowArgumentOutOfRange(nameof(count));
            }

            equalityComparer ??= EqualityComparer<T>.Default;

            for (int i = index; i >= start; i--)
            {
                if (equalityComparer.Equals(this[i], item))
                {
                    return i;
                }
            }

            return -1;
        }

        public EntityList<T> Remove(T value, IEqualityComparer<T>? equalityComparer)
        {
            equalityComparer ??= EqualityComparer<T>.Default;
            // Only the first match is removed; use RemoveRange to remove every occurrence.
            var index = IndexOf(value, 0, _items.Count, equalityComparer);
            if (index < 0)
            {
                return this;
            }

            return RemoveAt(index);
        }

        public EntityList<T> RemoveAll(Predicate<T> match)
        {
            var builder = RrbVector<EntityCrate>.CreateBuilder();
            foreach (var item in _items)
            {
                // Resolves local crates directly and references through the accessor. A reference
                // that cannot be resolved gives null and is kept, because the predicate is never
                // called for it.
                T? entity = item.Entity != null ? (T)item.Entity : _entityAccessor?.GetById<T>(item.Id);

                if (entity == null || !match(entity))
                {
                    builder.Append(item);
                }
            }

            return With(builder.Create());
        }

        public EntityList<T> RemoveAt(int index)
        {
            return With(_items.RemoveAt(index));
        }

        public EntityList<T> RemoveRange(IEnumerable<T> items, IEqualityComparer<T>? equalityComparer)
        {
            equalityComparer ??= EqualityComparer<T>.Default;

            // Buffers the items to remove in an array that starts at 4 and doubles when full (4,
            // 8, 16...), so the enumerable is read only once.
            var toRemoveCount = 0;
            var toRemove = new T[4];
            foreach (T item in items)
            {
                if (toRemoveCount == toRemove.Length)
                {
                    var grown = new T[toRemove.Length * 2];
                    Array.Copy(toRemove, grown, toRemoveCount);
                    toRemove = grown;
                }

                toRemove[toRemoveCount++] = item;
            }

            // Nothing to remove returns the same instance without resolving any crate.
            if (toRemoveCount == 0)
            {
                return this;
            }

            var builder = RrbVector<EntityCrate>.CreateBuilder();
            // Every crate is resolved and tested against each buffered item, so all occurrences of
            // each value are removed.
            foreach (var item in _items)
            {
                // Local crates are cast directly; references are looked up and throw when they
                // cannot be found.
                T entity = item.Entity != null ? (T)item.Entity : _entityAccessor.GetByIdOrThrow<T>(item.Id);
                bool shouldRemove = false;
                for (int i = 0; i < toRemoveCount; i++)
                {
                    if (equalityComparer.Equals(toRemove[i], entity))
                    {
                        shouldRemove = true;
                        break;
                    }
                }

                if (!shouldRemove)
                {
                    builder.Append(item);
                }
            }

            return With(builder.Create());
        }

        public EntityList<T> RemoveRange(int index, int count)
        {
            // Keeps the crates before index and those from index + count onward; index 2 with
            // count 3 on 7 items keeps positions 0, 1, 5 and 6.
            var before = _items.Slice(0, index);
            var after = _items.Slice(index + count, _items.Count);

            return With(before.Concat(after));
        }

        public EntityList<T> Replace(T oldValue, T newValue, IEqualityComparer<T>? equalityComparer)
        {
            equalityComparer ??= EqualityComparer<T>.Default;
            // Only the first matching position is replaced, and the new value is stored as a local
            // crate.
            var index = IndexOf(oldValue, 0, _items.Count, equalityComparer);
            if (index < 0)
            {
                return this;
            }

            return SetItem(index, newValue);
        }

        public EntityList<T> SetItem(int index, T value)
        {
            return With(_items.SetItem(index, new EntityCrate(value)));
        }

        public Builder ToBuilder()
        {
            return new Builder(this);
        }

        public static Builder CreateBuilder()
        {
            return new Builder(Empty);
        }

        /// <summary>
        /// Every edit goes through here so that the result shares this list's accessor.
        /// </summary>
        private EntityList<T> With(RrbVector<EntityCrate> entities)
        {
            return new EntityList<T>(_entityAccessor, entities);
        }

        #region Internal

        /// <inheritdoc/>
        bool IEntityCollectionInternal.HasEntityKeys => false;

        /// <inheritdoc/>
        bool IEntityCollectionInternal.ContentEquals(IEntityCollectionInternal other)
        {
            // Uses the overridden Equals, so another collection counts as equal only when it is an
            // EntityList<T> with the same crates.
            return Equals(other);
        }

        /// <inheritdoc/>
        IEnumerable<(Guid, Entity?, bool)> IEntityCollectionInternal.GetEntities()
        {
            foreach (var item in _items)
            {
                if (item.TryGetLocal(out Entity? e))
                {
                    // The flag is always false here. Local crates return their entity and
                    // reference crates return null, so callers get every id whatever its form.
                    yield return (item.Id, e, false);
                }
                else
                {
                    yield return (item.Id, null, false);
                }
            }
        }

        /// <inheritdoc/>
        IEntityCollectionInternal IEntityCollectionInternal.Attach(IEntityAccessor? entityAccessor)
        {
            // With no accessor on either side, the result is the stored form, built once and
            // cached. It is rebuilt through AttachedTo only when local crates exist; otherwise the
            // list itself is used.
            if (entityAccessor == null && _entityAccessor == null)
            {
                return StoredForm.GetOrBuild(ref _storedForm, () => HoldsLocals() ? AttachedTo(null) : this);
            }

            // Attaching to the accessor already held returns the same instance without rebuilding.
            if (ReferenceEquals(_entityAccessor, entityAccessor))
            {
                return this;
            }

            return AttachedTo(entityAccessor!);
        }

        /// <inheritdoc/>
        bool IEntityCollectionInternal.IsStoredAs(object stored) => StoredForm.Is(this, _storedForm, stored);

        /// <summary>
        /// Rebuilds every crate through ToAttached for the given accessor and creates a list owned
        /// by that accessor.
        /// </summary>
        private EntityList<T> AttachedTo(IEntityAccessor? entityAccessor)
        {
            var builder = RrbVector<EntityCrate>.CreateBuilder();
            foreach (var crate in _items)
            {
                builder.Append(crate.ToAttached(entityAccessor));
            }

            return new EntityList<T>(entityAccessor, builder.Create());
        }

        /// <summary>
        /// Stops at the first local crate, so the scan is short when a local comes early.
        /// </summary>
        private bool HoldsLocals()
        {
            foreach (var crate in _items)
            {
                if (crate.TryGetLocal(out _))
                {
                    return true;
                }
            }

            return false;
        }

        /// <inheritdoc/>
        IEntityCollectionInternal IEntityCollectionInternal.MapLocal(IEntityAccessor? entityAccessor, Func<Entity, Entity> clone)
        {
            var builder = RrbVector<EntityCrate>.CreateBuilder();
            foreach (var crate in _items)
            {
                // Resolves with the given accessor and falls back to the list's own accessor when
                // none is given.
                var entity = crate.Fetch<T>(entityAccessor ?? _entityAccessor);
                // Found entities are cloned into local crates; crates that cannot be resolved are
                // copied unchanged. The result has no accessor.
                builder.Append(entity == null ? crate : new EntityCrate(clone(entity)));
            }

            return new EntityList<T>(null, builder.Create());
        }

        /// <inheritdoc/>
        IEntityCollectionInternal IEntityCollectionInternal.WithRemoved(Guid id)
        {
            // Checking first lets an absent id return the same instance without building a new
            // vector.
            bool found = false;
            foreach (var crate in _items)
            {
                if (crate.Id == id)
                {
                    found = true;
                    break;
                }
            }

            if (!found)
            {
                return this;
            }

            var builder = RrbVector<EntityCrate>.CreateBuilder();
            foreach (var crate in _items)
            {
                // Removes every crate with the id, not only the first, and never resolves any
                // entity.
                if (crate.Id != id)
                {
                    builder.Append(crate);
                }
            }

            return With(builder.Create());
        }

        #endregion

        #region Explicit interfaces

        IImmutableList<T> IImmutableList<T>.Add(T value) => Add(value);
        IImmutableList<T> IImmutableList<T>.AddRange(IEnumerable<T> items) => AddRange(items);
        IImmutableList<T> IImmutableList<T>.Clear() => Clear();

        int IImmutableList<T>.IndexOf(T item, int index, int count, IEqualityComparer<T>? equalityComparer) =>
            IndexOf(item, index, count, equalityComparer);

        IImmutableList<T> IImmutableList<T>.Insert(int index, T element) => Insert(index, element);
        IImmutableList<T> IImmutableList<T>.InsertRange(int index, IEnumerable<T> items) => InsertRange(index, items);

        int IImmutableList<T>.LastIndexOf(T item, int index, int count, IEqualityComparer<T>? equalityComparer) =>
            LastIndexOf(item, index, count, equalityComparer);

        IImmutableList<T> IImmutableList<T>.Remove(T value, IEqualityComparer<T>? equalityComparer) =>
            Remove(value, equalityComparer);

        IImmutableList<T> IImmutableList<T>.RemoveAll(Predicate<T> match) => RemoveAll(match);
        IImmutableList<T> IImmutableList<T>.RemoveAt(int index) => RemoveAt(index);

        IImmutableList<T> IImmutableList<T>.RemoveRange(IEnumerable<T> items, IEqualityComparer<T>? equalityComparer) =>
            RemoveRange(items, equalityComparer);

        IImmutableList<T> IImmutableList<T>.RemoveRange(int index, int count) => RemoveRange(index, count);

        IImmutableList<T> IImmutableList<T>.Replace(T oldValue, T newValue, IEqualityComparer<T>? equalityComparer) =>
            Replace(oldValue, newValue, equalityComparer);

        IImmutableList<T> IImmutableList<T>.SetItem(int index, T value) => SetItem(index, value);
        #endregion

        #region Equals and HashCode

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Reference equality is a shortcut; equal content in different instances falls through
            // to the crate comparison.
            if (obj == this)
            {
                return true;
            }

            if (obj is not EntityList<T> other)
            {
                return false;
            }

            if (_items.Count != other._items.Count)
            {
                return false;
            }

            for (int i = 0; i < _items.Count; i++)
            {
                // Crates are compared in order using only this list's accessor, so resolving
                // references always goes through the left-hand list.
                if (!_items[i].Equals(other._items[i], _entityAccessor))
                {
                    return false;
                }
            }

            return true;
        }

        public override int GetHashCode()
        {
            // Hashes only crate ids in order, so a local crate and a reference with the same id
            // add the same value to the hash.
            var hash = new HashCode();
            foreach (EntityCrate item in _items)
            {
                hash.Add(item.Id);
            }

            return hash.ToHashCode();
        }

        #endregion

        #nullable disable
        /// <summary>
        /// Mutable counterpart of the list for batch edits. It copies the list's vector into a
        /// vector builder, keeps the same accessor, and Create produces a new immutable list from
        /// the current state.
        /// </summary>
        public sealed class Builder
        {
            private readonly RrbVector<EntityCrate>.Builder _inner;

            private readonly IEntityAccessor _entityAccessor;

            internal Builder(EntityList<T> initial)
            {
                _inner = initial._items.ToBuilder();
                // Taken from the initial list so that reference crates copied in can still be
                // resolved by the indexer and by the list from Create.
                _entityAccessor = initial._entityAccessor;
            }

            public int Count => _inner.Count;

            public T this[int index]
            {
                get
                {
                    // Resolves like the list indexer, throwing for a crate that cannot be found.
                    var entity = _inner[index].Fetch<T>(_entityAccessor);
                    if (entity == null)
                    {
                        ThrowHelpers.ThrowEntityNotFound(_inner[index].Id);
                    }

                    return entity;
                }

                set
                {
                    // Assigning always stores a local crate, replacing whatever was at that
                    // position.
                    _inner[index] = new EntityCrate(value);
                }
            }

            public void Add(T item)
            {
                _inner.Append(new EntityCrate(item));
            }

            public void AddRange(IEnumerable<T> items)
            {
                foreach (var item in items)
                {
                    _inner.Append(new EntityCrate(item));
                }
            }

            public void Insert(int index, T item)
            {
                _inner.Insert(index, new EntityCrate(item));
            }

            public void RemoveAt(int index)
            {
                _inner.RemoveAt(index);
            }

            public void RemoveRange(int index, int count)
            {
                // Removes at the same index count times, because each removal shifts later items
                // down; index 2 with count 3 removes the items first at positions 2, 3 and 4.
                for (int i = 0; i < count; i++)
                {
                    _inner.RemoveAt(index);
                }
            }

            public EntityList<T> Create()
            {
                // The new list shares the builder's accessor, so its references resolve the same
                // way.
                return new EntityList<T>(_entityAccessor, _inner.Create());
            }
        }
    }
}
