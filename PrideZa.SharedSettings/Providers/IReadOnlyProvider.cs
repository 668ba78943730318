using System.Collections.Generic;
using PrideZa.SharedSettings.Models;

namespace PrideZa.SharedSettings.Providers
{
    /// <summary>
    /// One layer of settings values. An accessor asks its layers in order and takes each value
    /// from the first layer that holds it.
    /// </summary>
    public interface IReadOnlyProvider
    {
        /// <summary>
        /// The values this layer holds for <paramref name="keys"/>, each of its key's type. Keys
        /// the layer doesn't hold are left out.
        /// </summary>
        IDictionary<Key, object> Read(IReadOnlyCollection<KeyWithType> keys);
    }
}
