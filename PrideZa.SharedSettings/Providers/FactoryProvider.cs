using System;
using System.Collections.Generic;
using PrideZa.SharedSettings.Models;

namespace PrideZa.SharedSettings.Providers
{
    /// <summary>
    /// The factory defaults of a settings root in the unit system the user chose in the general
    /// settings: the metric or the imperial defaults, asked afresh on every read.
    /// </summary>
    public abstract class FactoryProvider<TRoot> : IReadOnlyProvider
        where TRoot : IRoot, new()
    {
        private readonly UnitSystemFactoryProvider<TRoot> metric;
        private readonly UnitSystemFactoryProvider<TRoot> imperial;
        private readonly ISettings<GeneralSettings> generalSettings;

        protected FactoryProvider(
            UnitSystemFactoryProvider<TRoot> metric,
            UnitSystemFactoryProvider<TRoot> imperial,
            ISettings<GeneralSettings> generalSettings)
        {
            this.metric = metric ?? throw new ArgumentNullException(nameof(metric));
            this.imperial = imperial ?? throw new ArgumentNullException(nameof(imperial));
            this.generalSettings = generalSettings ?? throw new ArgumentNullException(nameof(generalSettings));
        }

        /// <summary>The unit system the general settings hold now.</summary>
        public UnitSystem UnitSystem => generalSettings.Fetch(root => root.ApplicationUnits.UnitSystem);

        public IDictionary<Key, object> Read(IReadOnlyCollection<KeyWithType> keys)
        {
            return (UnitSystem == UnitSystem.Imperial ? imperial : metric).Read(keys);
        }
    }
}
