using System.Collections.Generic;
using PrideZa.SharedSettings.Models;

namespace PrideZa.SharedSettings.Providers
{
    /// <summary>A layer of settings values that can be written.</summary>
    public interface IProvider : IReadOnlyProvider
    {
        /// <summary>Stores the values, replacing what the layer held under the same keys.</summary>
        void Write(IDictionary<Key, object> values);

        /// <summary>Forgets the values under <paramref name="keys"/>, so lower layers give them again.</summary>
        void Remove(IEnumerable<Key> keys);
    }
}
