/*
 * Wraps a ConcurrentDictionary that uses the caller's key comparer. Lookups pass straight through,
 * and Add is the only method that evicts entries, all at once.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace SyneLin.WsLib
{
    /// <summary>
    /// Small, thread-safe memo cache. Clearing when full keeps memory bounded.
    /// </summary>
    internal sealed class BoundedCache<TKey, TValue>
    {
        private const int Capacity = 4096;
        private readonly ConcurrentDictionary<TKey, TValue> _entries;

        public BoundedCache(IEqualityComparer<TKey> comparer)
        {
            _entries = new ConcurrentDictionary<TKey, TValue>(comparer);
        }

        public bool TryGet(TKey key, out TValue value)
        {
            return _entries.TryGetValue(key, out value);
        }

        public void Add(TKey key, TValue value)
        {
            // Example: once 4096 entries are held, adding another key clears everything and leaves
            // only that key. TryAdd keeps the existing value if the key is already present.
            if (_entries.Count >= Capacity)
                _entries.Clear();
            _entries.TryAdd(key, value);
        }
    }
}
