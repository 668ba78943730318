using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics;

namespace PrideZa.DataModel.Collections;

/// <summary>
/// Factory methods for <see cref="EntityDictionary{TKey, TValue}"/>, analogous to
/// <see cref="ImmutableDictionary" />.
/// </summary>
public static class EntityDictionary
{
    /// <summary>
    /// Creates an empty <see cref="EntityDictionary{TKey, TValue}" /> with the specified key and value types.
    /// </summary>
    /// <typeparam name="TKey">The type of the keys in the dictionary.</typeparam>
    /// <typeparam name="TValue">The type of the values in the dictionary.</typeparam>
    /// <returns> An empty <see cref="EntityDictionary{TKey, TValue}" />.</returns>
    public static EntityDictionary<TKey, TValue> Create<TKey, TValue>() where TValue : Entity =>
        EntityDictionary<TKey, TValue>.Empty;

    /// <summary>
    /// Creates a new <see cref="EntityDictionary{TKey, TValue}" /> containing the given key-value pair.
    /// </summary>
    /// <typeparam name="TKey">The type of the keys in the dictionary.</typeparam>
    /// <typeparam name="TValue">The type of the values in the dictionary.</typeparam>
    /// <param name="key">The key to add.</param>
    /// <param name="value">The value to add.</param>
    public static EntityDictionary<TKey, TValue> Create<TKey, TValue>(TKey key, TValue value)
        where TValue : Entity
    {
        // Empty is shared; Add returns a new dictionary holding the one pair.
        return EntityDictionary<TKey, TValue>.Empty.Add(key, value);
    }

    /// <summary>
    /// Creates a new <see cref="EntityDictionary{TKey, TValue}" /> containing the specified key-value
    /// pairs.
    /// </summary>
    /// <typeparam name="TKey">The type of the keys in the dictionary.</typeparam>
    /// <typeparam name="TValue">The type of the values in the dictionary.</typeparam>
    /// <param name="items">The key-value pairs to add to the collection.</param>
    /// <returns>A new <see cref="EntityDictionary{TKey, TValue}" /> containing the specified key-value pairs.</returns>
    public static EntityDictionary<TKey, TValue> Create<TKey, TValue>(params KeyValuePair<TKey, TValue>[] items)
        where TValue : Entity =>
        Create<TKey, TValue>(new ReadOnlySpan<KeyValuePair<TKey, TValue>>(items));

    /// <summary>
    /// Creates a new <see cref="EntityDictionary{TKey, TValue}" /> containing the specified key-value
    /// pairs.
    /// </summary>
    /// <typeparam name="TKey">The type of the keys in the dictionary.</typeparam>
    /// <typeparam name="TValue">The type of the values in the dictionary.</typeparam>
    /// <param name="items">The key-value pairs to add to the collection.</param>
    /// <returns>A new <see cref="EntityDictionary{TKey, TValue}" /> containing the specified key-value pairs.</returns>
    public static EntityDictionary<TKey, TValue> Create<TKey, TValue>(
        ReadOnlySpan<KeyValuePair<TKey, TValue>> items) where TValue : Entity =>
        EntityDictionary<TKey, TValue>.Empty.AddRange(items);

    /// <summary>
    /// Creates a new <see cref="EntityDictionary{TKey, TValue}"/> containing the specified key-value pairs.
    /// </summary>
    /// <typeparam name="TKey">The type of the keys in the dictionary.</typeparam>
    /// <typeparam name="TValue">The type of the values in the dictionary.</typeparam>
    /// <param name="items">The key-value pairs to add to the collection.</param>
    public static EntityDictionary<TKey, TValue> CreateRange<TKey, TValue>(
        IEnumerable<KeyValuePair<TKey, TValue>> items) where TValue : Entity =>
        EntityDictionary<TKey, TValue>.Empty.AddRange(items);

    /// <summary>
    /// Converts an arbitrary <see cref="IEnumerable{T}"/> to an <see cref="EntityDictionary{TKey, TValue}"/>.
    /// </summary>
    /// <typeparam name="TKey">The type of the keys in the dictionary.</typeparam>
    /// <typeparam name="TValue">The type of the values in the dictionary.</typeparam>
    /// <param name="items">The items to convert.</param>
    /// <returns> An EntityDictionary. </returns>
    /// <remarks>
    /// Returns <paramref name="items"/> itself when it already is an EntityDictionary.
    /// </remarks>
    public static EntityDictionary<TKey, TValue> ToEntityDictionary<TKey, TValue>(
        this IEnumerable<KeyValuePair<TKey, TValue>> items)
        where TValue : Entity =>
        items switch
        {
            // An EntityDictionary is returned as is, without copying.
            EntityDictionary<TKey, TValue> entityDictionary => entityDictionary,
            _ => EntityDictionary<TKey, TValue>.Empty.AddRange(items)
        };
}

/// <summary>
/// Debugger view that lists the dictionary as one row per pair, labelled by its key.
/// </summary>
internal sealed class EntityDictionaryDebuggerProxy<TKey, TValue> where TValue : Entity
{
    /// <summary>
    /// RootHidden puts the rows directly under the dictionary instead of under a Contents node.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
    public KeyValuePairDebugView[] Contents => _cachedContents ??= BuildContents();

    /// <summary>
    /// The rows are built on first display and cached for the life of this proxy.
    /// </summary>
    private KeyValuePairDebugView[]? _cachedContents;
    private readonly EntityDictionary<TKey, TValue> _dictionary;

    public EntityDictionaryDebuggerProxy(EntityDictionary<TKey, TValue> dictionary)
    {
        _dictionary = dictionary;
    }

    private KeyValuePairDebugView[] BuildContents()
    {
        // Sized from Count, so enumeration must yield exactly Count pairs or the index runs out of
        // range.
        var contents = new KeyValuePairDebugView[_dictionary.Count];
        var index = 0;
        foreach (var kvp in _dictionary)
        {
            contents[index] = new KeyValuePairDebugView(kvp.Key, kvp.Value);
            index++;
        }

        return contents;
    }

    /// <summary>
    /// Each row is named by the key text in brackets, without quotes (nq), and shows the value.
    /// </summary>
    [DebuggerDisplay("{Value}", Name = "[{KeyLabel,nq}]")]
    internal readonly struct KeyValuePairDebugView
    {
        /// <summary>
        /// The key is private so the debugger shows only the label and the value, not the key as a
        /// separate member.
        /// </summary>
        private readonly TKey _key;

        public KeyValuePairDebugView(TKey key, TValue value)
        {
            _key = key;
            Value = value;
        }

        /// <summary>
        /// A null key shows as empty brackets.
        /// </summary>
        public string KeyLabel => _key?.ToString() ?? string.Empty;

        public TValue Value { get; }
    }
}
