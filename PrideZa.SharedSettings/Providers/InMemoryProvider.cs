using System.Collections.Generic;
using System.Linq;
using PrideZa.SharedSettings.Models;

namespace PrideZa.SharedSettings.Providers
{
    /// <summary>
    /// Values kept in memory, such as the settings of the open project. The dictionary itself can
    /// be handed over through <see cref="SharedSettings"/>, so the project owns its values.
    /// </summary>
    public class InMemoryProvider : IProvider
    {
        private readonly object sync = new object();
        private Dictionary<Key, object> sharedSettings = new Dictionary<Key, object>();

        /// <summary>The store itself; setting it makes the given dictionary the store.</summary>
        public Dictionary<Key, object> SharedSettings
        {
            get
            {
                lock (sync)
                {
                    return sharedSettings;
                }
            }

            set
            {
                lock (sync)
                {
                    sharedSettings = value ?? new Dictionary<Key, object>();
                }
            }
        }

        public virtual IDictionary<Key, object> Read(IReadOnlyCollection<KeyWithType> keys)
        {
            lock (sync)
            {
                var found = new Dictionary<Key, object>();
                foreach (var key in keys)
                {
                    if (sharedSettings.TryGetValue(key.Key, out var value))
                    {
                        found[key.Key] = value;
                    }
                }

                return found;
            }
        }

        public virtual void Write(IDictionary<Key, object> values)
        {
            lock (sync)
            {
                foreach (var pair in values)
                {
                    sharedSettings[pair.Key] = pair.Value;
                }
            }
        }

        public virtual void Remove(IEnumerable<Key> keys)
        {
            lock (sync)
            {
                foreach (var key in keys.ToList())
                {
                    sharedSettings.Remove(key);
                }
            }
        }
    }
}
