using System.Collections;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;

namespace PrideZa.DataModel.Internal.Collections;

/// <summary>
/// A persistent hash map: every edit returns a new map sharing the unchanged part of this one,
/// which stays as it was. Keys compare by the map's comparer.
/// </summary>
internal sealed class ImmutableHashMap<TKey, TValue> : IEnumerable<KeyValuePair<TKey, TValue>>
    where TKey : notnull
{
    public static readonly ImmutableHashMap<TKey, TValue> Empty = new(ImmutableDictionary<TKey, TValue>.Empty);

    private readonly ImmutableDictionary<TKey, TValue> _map;

    private ImmutableHashMap(ImmutableDictionary<TKey, TValue> map)
    {
        _map = map;
    }

    /// <summary>An empty map comparing keys by <paramref name="keyComparer"/>.</summary>
    public static ImmutableHashMap<TKey, TValue> Create(IEqualityComparer<TKey> keyComparer)
        => new(ImmutableDictionary.Create<TKey, TValue>(keyComparer));

    public int Count => _map.Count;

    /// <summary>The value under the key; throws <see cref="KeyNotFoundException"/> when absent.</summary>
    public TValue this[TKey key] => _map[key];

    public bool ContainsKey(TKey key) => _map.ContainsKey(key);

    public bool TryGetValue(TKey key, [MaybeNullWhen(false)] out TValue value) => _map.TryGetValue(key, out value);

    /// <summary>The key the map holds that equals <paramref name="equalKey"/>.</summary>
    public bool TryGetKey(TKey equalKey, out TKey actualKey) => _map.TryGetKey(equalKey, out actualKey);

    /// <summary>
    /// The map with the pair added. An existing key with an equal value leaves the map as it is; with
    /// another value it throws <see cref="ArgumentException"/>.
    /// </summary>
    public ImmutableHashMap<TKey, TValue> Add(TKey key, TValue value) => With(_map.Add(key, value));

    /// <summary>The map with the key set to the value, added or replaced.</summary>
    public ImmutableHashMap<TKey, TValue> SetItem(TKey key, TValue value) => With(_map.SetItem(key, value));

    /// <summary>The map without the key; the same map when the key is absent.</summary>
    public ImmutableHashMap<TKey, TValue> Remove(TKey key) => With(_map.Remove(key));

    /// <summary>The empty map with the same comparer.</summary>
    public ImmutableHashMap<TKey, TValue> Clear() => With(_map.Clear());

    /// <summary>The same pairs with keys compared by <paramref name="keyComparer"/>.</summary>
    public ImmutableHashMap<TKey, TValue> WithComparer(IEqualityComparer<TKey> keyComparer) => With(_map.WithComparers(keyComparer));

    public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator() => _map.GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

    private ImmutableHashMap<TKey, TValue> With(ImmutableDictionary<TKey, TValue> map)
        => ReferenceEquals(map, _map) ? this : new(map);
}
