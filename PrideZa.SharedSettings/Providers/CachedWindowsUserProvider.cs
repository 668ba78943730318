using System.Collections.Generic;
using System.Linq;
using PrideZa.SharedSettings.Models;

namespace PrideZa.SharedSettings.Providers
{
    /// <summary>
    /// The user's settings, read from the file once per key and then served from memory. Writes
    /// go to the file and to the memory; meant as the one shared instance, so every accessor sees
    /// the same values. Changes another process makes to the file are not seen.
    /// </summary>
    public class CachedWindowsUserProvider : WindowsUserProvider
    {
        private readonly object sync = new object();
        private readonly Dictionary<Key, object> cache = new Dictionary<Key, object>();
        private readonly HashSet<Key> missing = new HashSet<Key>();

        public CachedWindowsUserProvider(FileProvider fileProvider)
            : base(fileProvider)
        {
        }

        public override IDictionary<Key, object> Read(IReadOnlyCollection<KeyWithType> keys)
        {
            lock (sync)
            {
                var unknown = keys.Where(k => !cache.ContainsKey(k.Key) && !missing.Contains(k.Key)).ToList();
                if (unknown.Count > 0)
                {
                    var read = base.Read(unknown);
                    foreach (var key in unknown)
                    {
                        if (read.TryGetValue(key.Key, out var value))
                        {
                            cache[key.Key] = value;
                        }
                        else
                        {
                            missing.Add(key.Key);
                        }
                    }
                }

                var found = new Dictionary<Key, object>();
                foreach (var key in keys)
                {
                    if (cache.TryGetValue(key.Key, out var value))
                    {
                        found[key.Key] = value;
                    }
                }

                return found;
            }
        }

        public override void Write(IDictionary<Key, object> values)
        {
            lock (sync)
            {
                base.Write(values);
                foreach (var pair in values)
                {
                    cache[pair.Key] = pair.Value;
                    missing.Remove(pair.Key);
                }
            }
        }

        public override void Remove(IEnumerable<Key> keys)
        {
            lock (sync)
            {
                var removed = keys.ToList();
                base.Remove(removed);
                foreach (var key in removed)
                {
                    cache.Remove(key);
                    missing.Add(key);
                }
            }
        }
    }
}
