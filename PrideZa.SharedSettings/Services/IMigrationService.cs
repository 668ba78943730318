using System.Collections.Generic;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;

namespace PrideZa.SharedSettings.Services
{
    /// <summary>
    /// Brings a settings tree saved by an older version (nested JSON of the root's properties) into
    /// the keys of the current <typeparamref name="TRoot"/>.
    /// </summary>
    public interface IMigrationService<TRoot>
        where TRoot : IRoot, new()
    {
        /// <summary>
        /// The values of the old tree that the current root still has, under their current keys.
        /// Properties the root no longer has, and values that no longer fit their property's type,
        /// are left out, so the lower provider layers give those.
        /// </summary>
        IDictionary<Key, object> Migrate(string oldSettingsTreeJson);

        /// <summary>Migrates the old tree and writes its values into <paramref name="target"/>.</summary>
        IDictionary<Key, object> Migrate(string oldSettingsTreeJson, IProvider target);

        /// <summary>The current root built from what the old tree holds.</summary>
        TRoot MigrateTree(string oldSettingsTreeJson);
    }
}
