using System;
using System.Collections.Generic;
using PrideZa.SharedSettings.Converters;
using PrideZa.SharedSettings.Models;

namespace PrideZa.SharedSettings.Providers
{
    /// <summary>
    /// The factory defaults of a settings root in one unit system (metric or imperial): the
    /// lowest layer, which holds every value. <see cref="GetData"/> builds the default tree once.
    /// </summary>
    public abstract class UnitSystemFactoryProvider<TRoot> : IReadOnlyProvider
        where TRoot : IRoot, new()
    {
        private readonly Lazy<IDictionary<Key, object>> values;

        protected UnitSystemFactoryProvider(IKeyBuilder keyBuilder, IValuesToObjectTreeConverter valuesToObjectTreeConverter)
        {
            if (keyBuilder == null)
            {
                throw new ArgumentNullException(nameof(keyBuilder));
            }

            if (valuesToObjectTreeConverter == null)
            {
                throw new ArgumentNullException(nameof(valuesToObjectTreeConverter));
            }

            values = new Lazy<IDictionary<Key, object>>(() => valuesToObjectTreeConverter.ToValues(typeof(TRoot), Key.Root, GetData()));
        }

        public IDictionary<Key, object> Read(IReadOnlyCollection<KeyWithType> keys)
        {
            var defaults = values.Value;
            var found = new Dictionary<Key, object>();
            foreach (var key in keys)
            {
                if (defaults.TryGetValue(key.Key, out var value))
                {
                    found[key.Key] = value;
                }
            }

            return found;
        }

        /// <summary>The factory default tree of the root in this unit system.</summary>
        protected abstract TRoot GetData();
    }
}
