using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using PrideZa.DataModel.Collections;

namespace PrideZa.DataModel.Internal;

/// <summary>
/// A copy-on-write map from a key to the values related to it, each with a payload.
/// </summary>
internal class Index<TKey, TValue, TPayload> where TKey : notnull where TValue : notnull
{
    /// <summary>
    /// Each key's values are an immutable dictionary, so forks can share them. Replacing one key's
    /// entry in a fork leaves every other fork's view untouched.
    /// </summary>
    private readonly CopyOnWriteDictionary<TKey, ImmutableDictionary<TValue, TPayload>> _data;

    internal Index()
    {
        _data = new CopyOnWriteDictionary<TKey, ImmutableDictionary<TValue, TPayload>>();
    }

    private Index(CopyOnWriteDictionary<TKey, ImmutableDictionary<TValue, TPayload>> data)
    {
        _data = data;
    }

    public bool TryGet(TKey key, [MaybeNullWhen(false)] out ImmutableDictionary<TValue, TPayload> values)
    {
        return _data.TryGetValue(key, out values);
    }

    public bool ContainsKey(TKey key)
    {
        return _data.TryGetValue(key, out _);
    }

    public bool Contains(TKey key, TValue value)
    {
        return _data.TryGetValue(key, out var values) && values.ContainsKey(value);
    }

    public ImmutableDictionary<TValue, TPayload> Get(TKey key)
    {
        // An absent key yields the shared empty dictionary, never null, so callers can enumerate
        // without checking.
        return _data.TryGetValue(key, out var values) ? values : ImmutableDictionary<TValue, TPayload>.Empty;
    }

    public Index<TKey, TValue, TPayload> Fork(bool asReadOnly)
    {
        return new Index<TKey, TValue, TPayload>(_data.Fork(asReadOnly));
    }

    /// <summary>
    /// Records <paramref name="value"/> under the key with its payload, replacing any payload it had.
    /// </summary>
    public void Add(TKey key, TValue value, TPayload payload)
    {
        _data.Set(key, Get(key).SetItem(value, payload));
    }

    /// <summary>
    /// Drops <paramref name="value"/> from the key; a key left without values is dropped too.
    /// </summary>
    public void Remove(TKey key, TValue value)
    {
        if (!_data.TryGetValue(key, out var values) || !values.ContainsKey(value))
        {
            return;
        }

        var rest = values.Remove(value);
        if (rest.IsEmpty)
        {
            _data.Remove(key);
        }
        else
        {
            _data.Set(key, rest);
        }
    }

    /// <summary>
    /// Drops the key together with every value recorded under it.
    /// </summary>
    public void Remove(TKey key)
    {
        _data.Remove(key);
    }
}
