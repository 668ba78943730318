using System.Collections;
using System.Collections.Immutable;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using PrideZa.DataModel.Internal;
using PrideZa.DataModel.Internal.Collections;

namespace PrideZa.DataModel.Collections;

/// <summary>Immutable dictionary persisted and restored by entity id.</summary>
[CollectionBuilder(typeof(PrideZa.DataModel.Collections.EntityDictionary), nameof(EntityDictionary.Create))]
[DebuggerDisplay("Count = {Count}")]
[DebuggerTypeProxy(typeof(EntityDictionaryDebuggerProxy<,>))]
public partial class EntityDictionary<TKey, TValue>
    : IImmutableDictionary<TKey, TValue>,
      IEntityCollectionInternal
    where TValue : Entity
{
    /// <summary>True when <typeparamref name="TKey"/> is itself an entity, fetched by id.</summary>
    private static readonly bool IsEntityKey = typeof(Entity).IsAssignableFrom(typeof(TKey));

    /// <summary>Fetches an entity key by id. Compiled once per type pair.</summary>
    private static readonly Func<IEntityAccessor, Guid, TKey> KeyFetcher = BuildKeyFetcher();

    /// <summary>Empty collection.</summary>
    /// <remarks>Declared after <see cref="IsEntityKey"/>, which its constructor reads to pick the key comparer.</remarks>
    public static readonly EntityDictionary<TKey, TValue> Empty = new();

    /// <summary><c>null</c> for value free content.</summary>
    private readonly IEntityAccessor? _entityAccessor;

    /// <summary>Mapping key to entity id.</summary>
    private readonly ImmutableHashMap<TKey, Guid> _items;

    /// <summary>Resolved entities, keyed by id.</summary>
    private readonly ImmutableHashMap<Guid, TValue> _locals;

    /// <summary>Resolved entity keys, keyed by the id of the key.</summary>
    private readonly ImmutableHashMap<Guid, TKey> _keyLocals;

    /// <summary>
    /// Lazily cached stored form of this instance. Attach builds it once when detaching a
    /// collection that holds resolved entities, and IsStoredAs matches against it.
    /// </summary>
    private EntityDictionary<TKey, TValue>? _storedForm;

    private EntityDictionary()
    {
        // Entity keys use EntityKeyComparer and every other key type uses default equality.
        // Instances made through With keep whatever comparer _items carries.
        var keyComparer = IsEntityKey
            ? (IEqualityComparer<TKey>)EntityKeyComparer<TKey>.Instance
            : EqualityComparer<TKey>.Default;

        _items = ImmutableHashMap<TKey, Guid>.Create(keyComparer);
        _locals = ImmutableHashMap<Guid, TValue>.Empty;
        _keyLocals = ImmutableHashMap<Guid, TKey>.Empty;
    }

    private EntityDictionary(
        IEntityAccessor? entityAccessor,
        ImmutableHashMap<TKey, Guid> items,
        ImmutableHashMap<Guid, TValue> locals,
        ImmutableHashMap<Guid, TKey> keyLocals)
    {
        _entityAccessor = entityAccessor;
        _items = items;
        _locals = locals;
        _keyLocals = keyLocals;
    }

    /// <summary>Value for <paramref name="key"/>; throws when absent. Entities resolve against the owner document.</summary>
    public TValue this[TKey key]
    {
        get
        {
            // An absent key throws here, before any resolution is tried.
            Guid id = _items[key];

            // A resolved local wins, so entries added together with their entity read back without
            // an accessor.
            if (_locals.TryGetValue(id, out var local))
            {
                return local;
            }

            // An id with neither a local nor an accessor cannot be read.
            if (_entityAccessor is null)
            {
                ThrowHelpers.ThrowNoEntityAccessor();
            }

            return local ?? _entityAccessor.GetByIdOrThrow<TValue>(id);
        }
    }

    /// <summary>Keys in the collection.</summary>
    public IEnumerable<TKey> Keys
    {
        get
        {
            // Entity keys are resolved by id again on every read, so a shell stored in the mapping
            // comes back as its resolved entity. A key that cannot be resolved throws partway
            // through enumeration.
            if (IsEntityKey)
            {
                foreach (KeyValuePair<TKey, Guid> item in _items)
                {
                    yield return FetchKey(GetKeyId(item.Key));
                }
            }
            else
            {
                foreach (KeyValuePair<TKey, Guid> item in _items)
                {
                    yield return item.Key;
                }
            }
        }
    }

    /// <summary>Values in the collection.</summary>
    public IEnumerable<TValue> Values
    {
        get
        {
            // Order follows the mapping. Resolution is lazy, so a missing accessor only throws
            // once an unresolved entry is reached.
            foreach (Guid id in _items.Select(static x => x.Value))
            {
                if (_locals.TryGetValue(id, out var local))
                {
                    yield return local;
                }
                else
                {
                    if (_entityAccessor is null)
                    {
                        ThrowHelpers.ThrowNoEntityAccessor();
                    }

                    yield return _entityAccessor.GetByIdOrThrow<TValue>(id);
                }
            }
        }
    }

    /// <summary>The number of pairs.</summary>
    public int Count => _items.Count;

    /// <summary>Same content bound to <paramref name="comparer"/>.</summary>
    public EntityDictionary<TKey, TValue> WithComparer(IEqualityComparer<TKey> comparer)
        => With(_items.WithComparer(comparer), _locals, _keyLocals);

    /// <summary>The mapping extended by <paramref name="key"/>.</summary>
    public EntityDictionary<TKey, TValue> Add(TKey key, TValue value)
    {
        // The value is stored by its Id and also kept as a local, so it reads back without an
        // accessor.
        var newItems = _items.Add(key, value.Id);
        var newLocals = _locals.Add(value.Id, value);
        // Entity keys are also kept as locals, keyed by their own id.
        var newKeyLocals = IsEntityKey ? _keyLocals.Add(GetKeyId(key), key) : _keyLocals;
        return With(newItems, newLocals, newKeyLocals);
    }

    /// <summary>The mapping extended by <paramref name="key"/>, which resolves by id when read.</summary>
    public EntityDictionary<TKey, TValue> AddReference(TKey key, Guid id)
    {
        // No local is recorded, so reading this value needs an attached accessor.
        var newItems = _items.Add(key, id);
        var newKeyLocals = IsEntityKey ? _keyLocals.Add(GetKeyId(key), key) : _keyLocals;
        return With(newItems, _locals, newKeyLocals);
    }

    /// <summary>
    /// The mapping extended by a shell key holding just <paramref name="keyId"/>: the key is itself an entity;
    /// it resolves by that id when read.
    /// </summary>
    public EntityDictionary<TKey, TValue> AddEntityKeyReference(Guid keyId, Guid valueId)
    {
        if (!IsEntityKey)
        {
            ThrowHelpers.ThrowNotEntityKey(typeof(TKey));
        }

        // The shell is not recorded in _keyLocals, so reading it back fetches the key through the
        // accessor. The cast goes through object because TKey has no Entity constraint.
        var key = (TKey)(object)EntityFactory.Create(typeof(TKey), keyId);
        var newItems = _items.Add(key, valueId);
        return With(newItems, _locals, _keyLocals);
    }

    /// <summary>The mapping extended by every pair.</summary>
    public EntityDictionary<TKey, TValue> AddRange(IEnumerable<KeyValuePair<TKey, TValue>> pairs)
    {
        var items = _items;
        var locals = _locals;
        var keyLocals = _keyLocals;

        // The result is built only at the end, so a failure partway through leaves this instance
        // unchanged.
        foreach (KeyValuePair<TKey, TValue> pair in pairs)
        {
            items = items.Add(pair.Key, pair.Value.Id);
            locals = locals.Add(pair.Value.Id, pair.Value);

            if (IsEntityKey)
            {
                keyLocals = keyLocals.Add(GetKeyId(pair.Key), pair.Key);
            }
        }

        return With(items, locals, keyLocals);
    }

    /// <summary>The mapping extended by every pair.</summary>
    public EntityDictionary<TKey, TValue> AddRange(ReadOnlySpan<KeyValuePair<TKey, TValue>> pairs)
    {
        var items = _items;
        var locals = _locals;
        var keyLocals = _keyLocals;

        foreach (KeyValuePair<TKey, TValue> pair in pairs)
        {
            items = items.Add(pair.Key, pair.Value.Id);
            locals = locals.Add(pair.Value.Id, pair.Value);

            if (IsEntityKey)
            {
                keyLocals = keyLocals.Add(GetKeyId(pair.Key), pair.Key);
            }
        }

        return With(items, locals, keyLocals);
    }

    IImmutableDictionary<TKey, TValue> IImmutableDictionary<TKey, TValue>.Add(TKey key, TValue value) => Add(key, value);

    IImmutableDictionary<TKey, TValue> IImmutableDictionary<TKey, TValue>.AddRange(IEnumerable<KeyValuePair<TKey, TValue>> pairs) => AddRange(pairs);

    /// <summary>The mapping emptied. Returns the same instance if already empty.</summary>
    public EntityDictionary<TKey, TValue> Clear()
        => _items.Count == 0
            ? this
            : new EntityDictionary<TKey, TValue>(_entityAccessor, _items.Clear(), ImmutableHashMap<Guid, TValue>.Empty, ImmutableHashMap<Guid, TKey>.Empty);

    IImmutableDictionary<TKey, TValue> IImmutableDictionary<TKey, TValue>.Clear() => Clear();

    /// <summary>Whether the collection contains the key with the same value.</summary>
    public bool Contains(KeyValuePair<TKey, TValue> pair)
    {
        if (_items.TryGetValue(pair.Key, out Guid id))
        {
            if (_locals.TryGetValue(id, out TValue? local))
            {
                return EqualityComparer<TValue>.Default.Equals(local, pair.Value);
            }

            // Without an accessor, an unresolved entry counts as absent rather than throwing.
            // GetById may yield null, which only equals a null pair value.
            if (_entityAccessor is not null)
            {
                TValue value = _entityAccessor.GetById<TValue>(id);
                return EqualityComparer<TValue>.Default.Equals(value, pair.Value);
            }
        }

        return false;
    }

    /// <summary>Whether the collection contains the key.</summary>
    public bool ContainsKey(TKey key) => _items.ContainsKey(key);

    /// <summary>
    /// The key the collection holds that equals <paramref name="equalKey"/>; an entity key resolved
    /// where it can be, else the key as held. <paramref name="equalKey"/> itself when absent.
    /// </summary>
    public bool TryGetKey(TKey equalKey, out TKey actualKey)
    {
        if (!_items.TryGetKey(equalKey, out TKey held))
        {
            actualKey = equalKey;
            return false;
        }

        actualKey = IsEntityKey ? TryResolveKey(GetKeyId(held), _entityAccessor) ?? held : held;
        return true;
    }

    /// <summary>Key value pairs in the collection.</summary>
    public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
    {
        foreach (KeyValuePair<TKey, Guid> item in _items)
        {
            // Keys resolve as in Keys, and values resolve lazily per pair as in the indexer.
            TKey key = IsEntityKey ? FetchKey(GetKeyId(item.Key)) : item.Key;
            var id = item.Value;

            if (_locals.TryGetValue(id, out var local))
            {
                yield return new KeyValuePair<TKey, TValue>(key, local);
            }
            else
            {
                if (_entityAccessor is null)
                {
                    ThrowHelpers.ThrowNoEntityAccessor();
                }

                yield return new KeyValuePair<TKey, TValue>(key, _entityAccessor.GetByIdOrThrow<TValue>(id));
            }
        }
    }

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

    /// <summary>The collection without <paramref name="key"/>. Returns the same instance if absent.</summary>
    public EntityDictionary<TKey, TValue> Remove(TKey key)
    {
        // A missing key returns this same instance, so callers can detect a no-op by reference.
        if (!_items.TryGetValue(key, out Guid id))
        {
            return this;
        }

        var newItems = _items.Remove(key);
        // The local is dropped by id, so any other key mapped to the same value id then resolves
        // through the accessor.
        var newLocals = _locals.Remove(id);
        var newKeyLocals = IsEntityKey ? _keyLocals.Remove(GetKeyId(key)) : _keyLocals;
        return With(newItems, newLocals, newKeyLocals);
    }

    /// <summary>The collection without <paramref name="keys"/>.</summary>
    public EntityDictionary<TKey, TValue> RemoveRange(IEnumerable<TKey> keys)
    {
        var items = _items;
        var locals = _locals;
        var keyLocals = _keyLocals;

        // Absent keys are skipped. A new instance is returned even when nothing was removed.
        foreach (TKey key in keys)
        {
            if (items.TryGetValue(key, out Guid id))
            {
                items = items.Remove(key);
                locals = locals.Remove(id);

                if (IsEntityKey)
                {
                    keyLocals = keyLocals.Remove(GetKeyId(key));
                }
            }
        }

        return With(items, locals, keyLocals);
    }

    IImmutableDictionary<TKey, TValue> IImmutableDictionary<TKey, TValue>.Remove(TKey key) => Remove(key);

    IImmutableDictionary<TKey, TValue> IImmutableDictionary<TKey, TValue>.RemoveRange(IEnumerable<TKey> keys) => RemoveRange(keys);

    /// <summary>The mapping with <paramref name="key"/> set to <paramref name="value"/>.</summary>
    public EntityDictionary<TKey, TValue> SetItem(TKey key, TValue value)
    {
        if (_items.TryGetValue(key, out Guid oldId))
        {
            // The old local goes first so a replacement with a different id leaves no stale entity
            // behind. When both ids match, the entity is simply added again.
            var newLocals = _locals.Remove(oldId);

            return With(
                _items.SetItem(key, value.Id),
                newLocals.Add(value.Id, value),
                IsEntityKey ? _keyLocals.SetItem(GetKeyId(key), key) : _keyLocals);
        }

        return Add(key, value);
    }

    /// <summary>The mapping with every <paramref name="items"/> value replaced.</summary>
    public EntityDictionary<TKey, TValue> SetItems(IEnumerable<KeyValuePair<TKey, TValue>> items)
    {
        var newItems = _items;
        var newLocals = _locals;
        var newKeyLocals = _keyLocals;

        foreach (KeyValuePair<TKey, TValue> item in items)
        {
            // Pairs apply in order, so a later pair for the same key replaces an earlier one.
            if (newItems.TryGetValue(item.Key, out Guid prevId))
            {
                newLocals = newLocals.Remove(prevId);
            }

            newItems = newItems.SetItem(item.Key, item.Value.Id);
            newLocals = newLocals.Add(item.Value.Id, item.Value);

            if (IsEntityKey)
            {
                newKeyLocals = newKeyLocals.SetItem(GetKeyId(item.Key), item.Key);
            }
        }

        return With(newItems, newLocals, newKeyLocals);
    }

    IImmutableDictionary<TKey, TValue> IImmutableDictionary<TKey, TValue>.SetItem(TKey key, TValue value) => SetItem(key, value);

    IImmutableDictionary<TKey, TValue> IImmutableDictionary<TKey, TValue>.SetItems(IEnumerable<KeyValuePair<TKey, TValue>> items) => SetItems(items);

    /// <summary>Whether the value mapped from <paramref name="key"/> is accessible, and that value.</summary>
    public bool TryGetValue(TKey key, [MaybeNullWhen(false)] out TValue value)
    {
        if (!_items.TryGetValue(key, out Guid id))
        {
            value = default;
            return false;
        }

        if (_locals.TryGetValue(id, out value))
        {
            return true;
        }

        // Unlike the indexer, an entry that cannot be resolved reports false instead of throwing.
        if (_entityAccessor is null)
        {
            value = default;
            return false;
        }

        value = _entityAccessor.GetById<TValue>(id);
        // GetById can yield null for an unknown id, which reports false.
        return value is not null;
    }

    /// <summary>The collection attached to <paramref name="entityAccessor"/>; see <see cref="IEntityCollectionInternal"/>.</summary>
    IEntityCollectionInternal IEntityCollectionInternal.Attach(IEntityAccessor? entityAccessor)
    {
        // Detached on both sides. Without locals this already is the stored form. Otherwise the
        // cached stored form drops all locals and swaps entity keys for shells.
        if (entityAccessor is null && _entityAccessor is null)
        {
            // a value free collection already holds only plain content
            return _locals.Count == 0 && _keyLocals.Count == 0
                ? this
                : StoredForm.GetOrBuild(ref _storedForm, () => new EntityDictionary<TKey, TValue>(null, KeyedByShells(), ImmutableHashMap<Guid, TValue>.Empty, ImmutableHashMap<Guid, TKey>.Empty));
        }

        // Attaching again to the same accessor keeps the instance and its locals.
        if (ReferenceEquals(_entityAccessor, entityAccessor))
        {
            return this;
        }

        var locals = ImmutableHashMap<Guid, TValue>.Empty;
        var keyLocals = ImmutableHashMap<Guid, TKey>.Empty;

        // Moving to another accessor keeps only the locals EntityCrate.KeepsLocal accepts.
        // Detaching from an accessor drops every local and leaves the keys as they are.
        if (entityAccessor is not null)
        {
            foreach (KeyValuePair<Guid, TValue> item in _locals)
            {
                if (EntityCrate.KeepsLocal(item.Value, item.Key, entityAccessor))
                {
                    locals = locals.Add(item.Key, item.Value);
                }
            }

            foreach (KeyValuePair<Guid, TKey> item in _keyLocals)
            {
                if (EntityCrate.KeepsLocal((Entity)(object)item.Value!, item.Key, entityAccessor))
                {
                    keyLocals = keyLocals.Add(item.Key, item.Value);
                }
            }
        }

        return new EntityDictionary<TKey, TValue>(entityAccessor, _items, locals, keyLocals);
    }

    /// <summary>True when this collection is the stored form of <paramref name="stored"/>.</summary>
    bool IEntityCollectionInternal.IsStoredAs(object stored) => StoredForm.Is(this, _storedForm, stored);

    /// <summary>
    /// A copy with plain content shells in place of the entity keys: content holds the mapped entities itself,
    /// so the mapping keys take their plain shape.
    /// </summary>
    private ImmutableHashMap<TKey, Guid> KeyedByShells()
    {
        // With non-entity keys, or with no resolved keys, the mapping is returned unchanged.
        if (!IsEntityKey || _keyLocals.Count == 0)
        {
            return _items;
        }

        var items = _items;

        // The loop walks the original map while rebuilding the copy. Each key is removed and added
        // again as a shell with the same key id and value id.
        foreach (KeyValuePair<TKey, Guid> item in _items)
        {
            var shell = (TKey)(object)EntityFactory.Create(typeof(TKey), GetKeyId(item.Key));
            items = items.Remove(item.Key).Add(shell, item.Value);
        }

        return items;
    }

    /// <summary>True when <typeparamref name="TKey"/> is an entity, fetched by id.</summary>
    bool IEntityCollectionInternal.HasEntityKeys => IsEntityKey;

    /// <summary>Content parity: the same mapping, as plain shells. Resolved locals do not affect it.</summary>
    bool IEntityCollectionInternal.ContentEquals(IEntityCollectionInternal other)
    {
        if (ReferenceEquals(this, other))
        {
            return true;
        }

        // With equal counts, finding every pair of this mapping in the other is enough for both to
        // match. Lookups use the other collection's comparer.
        if (other is not EntityDictionary<TKey, TValue> dict || dict._items.Count != _items.Count)
        {
            return false;
        }

        foreach (KeyValuePair<TKey, Guid> item in _items)
        {
            if (!dict._items.TryGetValue(item.Key, out Guid id) || id != item.Value)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>Harvest of resolved entities as <c>(id, entity, isKey)</c>: values, then resolved keys.</summary>
    IEnumerable<(Guid Id, Entity? Entity, bool IsKey)> IEntityCollectionInternal.GetEntities()
    {
        // Each pair yields its key entry before its value entry. The entity is null when only the
        // id is held, because the accessor is never consulted.
        foreach (KeyValuePair<TKey, Guid> item in _items)
        {
            if (IsEntityKey)
            {
                Guid keyId = GetKeyId(item.Key);

                if (_keyLocals.TryGetValue(keyId, out TKey? localKey))
                {
                    yield return (keyId, localKey as Entity, true);
                }
                else
                {
                    yield return (keyId, null, true);
                }
            }

            if (_locals.TryGetValue(item.Value, out TValue? local))
            {
                yield return (item.Value, local, false);
            }
            else
            {
                yield return (item.Value, null, false);
            }
        }
    }

    /// <summary>A copy rebased on <paramref name="entityAccessor"/> with cloned entities.</summary>
    IEntityCollectionInternal IEntityCollectionInternal.MapLocal(IEntityAccessor? entityAccessor, Func<Entity, Entity> clone)
    {
        // A null argument falls back to this collection's own accessor for resolution.
        var accessor = entityAccessor ?? _entityAccessor;
        var items = _items;
        var locals = ImmutableHashMap<Guid, TValue>.Empty;
        var keyLocals = ImmutableHashMap<Guid, TKey>.Empty;

        foreach (KeyValuePair<TKey, Guid> item in _items)
        {
            var key = item.Key;
            var valueId = item.Value;
            bool keyChanged = false;
            var valueOrNull = _locals.TryGetValue(item.Value, out var local)
                ? local
                : accessor?.GetById<TValue>(item.Value);

            // Values that resolve nowhere keep their id and get no local.
            if (valueOrNull is not null)
            {
                var newValue = (TValue)clone(valueOrNull);
                valueId = newValue.Id;
                locals = locals.Add(valueId, newValue);
            }

            if (IsEntityKey)
            {
                var keyId = GetKeyId(item.Key);
                var keyOrNull = TryResolveKey(keyId, accessor);

                if (keyOrNull is not null)
                {
                    var newKey = (TKey)(object)clone((Entity)(object)keyOrNull);
                    var newKeyId = GetKeyId(newKey);
                    key = newKey;
                    // Only a change of id forces the pair to be keyed again.
                    keyChanged = newKeyId != keyId;
                    keyLocals = keyLocals.Add(newKeyId, newKey);
                }
            }

            if (valueId != item.Value || keyChanged)
            {
                // The pair is removed under its original key, so the cloned key and value id take
                // its place.
                items = items.Remove(item.Key).Add(key, valueId);
            }
        }

        // The copy carries no accessor, so only entries cloned here can be read until it is
        // attached.
        return new EntityDictionary<TKey, TValue>(null, items, locals, keyLocals);
    }

    /// <summary>A pruned copy, or this instance if nothing referenced <paramref name="id"/>.</summary>
    IEntityCollectionInternal IEntityCollectionInternal.WithRemoved(Guid id)
    {
        var items = _items;
        var locals = _locals;
        var keyLocals = _keyLocals;
        bool changed = false;

        foreach (KeyValuePair<TKey, Guid> item in _items)
        {
            // An entry is removed when either its key id or its value id matches.
            if ((IsEntityKey && GetKeyId(item.Key) == id) || item.Value == id)
            {
                items = items.Remove(item.Key);
                locals = locals.Remove(item.Value);

                if (IsEntityKey)
                {
                    keyLocals = keyLocals.Remove(GetKeyId(item.Key));
                }

                changed = true;
            }
        }

        // Without a match this instance is returned, so callers can detect a no-op by reference.
        return changed ? With(items, locals, keyLocals) : this;
    }

    /// <summary>
    /// Every derived instance keeps this collection's accessor.
    /// </summary>
    private EntityDictionary<TKey, TValue> With(
        ImmutableHashMap<TKey, Guid> items,
        ImmutableHashMap<Guid, TValue> locals,
        ImmutableHashMap<Guid, TKey> keyLocals)
        => new(_entityAccessor, items, locals, keyLocals);

    /// <summary>The id of an entity key.</summary>
    private static Guid GetKeyId(TKey key) => ((Entity)(object)key!).Id;

    /// <summary>
    /// The key entity behind <paramref name="keyId"/>, or <c>null</c> when neither a resolved key nor
    /// <paramref name="entityAccessor"/> knows it.
    /// </summary>
    private TKey? TryResolveKey(Guid keyId, IEntityAccessor? entityAccessor)
    {
        if (_keyLocals.TryGetValue(keyId, out TKey? local))
        {
            return local;
        }

        // Without an accessor an unknown key yields default. This path is only reached for entity
        // keys, where KeyFetcher is not null.
        return entityAccessor is null ? default : KeyFetcher(entityAccessor, keyId);
    }

    /// <summary>
    /// The key entity behind <paramref name="keyId"/>; throws when there is no way to fetch it,
    /// or when nothing resolves the id.
    /// </summary>
    private TKey FetchKey(Guid keyId)
    {
        TKey? key = TryResolveKey(keyId, _entityAccessor);

        if (key is not null)
        {
            return key;
        }

        // Separates a detached collection from an id the accessor does not know.
        if (_entityAccessor is null)
        {
            ThrowHelpers.ThrowNoEntityAccessor();
        }

        ThrowHelpers.ThrowEntityNotFound(keyId);
        return key!;
    }

    /// <summary>Compiles the per-type-pair key fetcher, or <c>null</c> when the key is not an entity.</summary>
    private static Func<IEntityAccessor, Guid, TKey>? BuildKeyFetcher()
    {
        // Non-entity keys never resolve by id, so no delegate is built.
        if (!IsEntityKey)
        {
            return null;
        }

        // the reflection happens once; the call itself stays strongly typed
        MethodInfo getById = typeof(IEntityAccessor)
            .GetMethod(nameof(IEntityAccessor.GetById), 1, [typeof(Guid)])!
            .MakeGenericMethod(typeof(TKey));

        // TKey has no Entity constraint, so GetById<TKey> cannot be written as a direct call and
        // is bound here instead.
        ParameterExpression accessor = Expression.Parameter(typeof(IEntityAccessor), "accessor");
        ParameterExpression id = Expression.Parameter(typeof(Guid), "id");
        Expression body = Expression.Call(accessor, getById, id);

        return Expression.Lambda<Func<IEntityAccessor, Guid, TKey>>(body, accessor, id).Compile();
    }
}
