using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.Multiplayer.Client.Enums;
using PrideZa.Multiplayer.Client.Pipeline.Strategies;
using PrideZa.Multiplayer.Contracts;

namespace PrideZa.Multiplayer.Client.Pipeline
{
    /// <summary>Dispatches conflicting incoming changes to the strategy registered for their entity type.</summary>
    public sealed class ConflictResolver
    {
        private readonly IConflictStrategy _fallback;
        private readonly Dictionary<string, IConflictStrategy> _byType = new Dictionary<string, IConflictStrategy>(StringComparer.Ordinal);

        /// <summary>Registers the available conflict strategies and the fallback used for unmapped entity types.</summary>
        public ConflictResolver(IEnumerable<IConflictStrategy> strategies)
        {
            if (strategies == null)
            {
                throw new ArgumentNullException(nameof(strategies));
            }

            IConflictStrategy? fallback = null;
            foreach (var strategy in strategies)
            {
                // A strategy with no entity types becomes the fallback. If several have none, the
                // last one enumerated wins.
                if (strategy.EntityTypes.Length == 0)
                {
                    fallback = strategy;
                    continue;
                }

                foreach (var type in strategy.EntityTypes)
                {
                    // A later strategy naming the same type replaces the earlier one for that
                    // type.
                    _byType[type] = strategy;
                }
            }

            // Without a strategy that has no entity types, unmapped types resolve by last write
            // wins.
            _fallback = fallback ?? new LastWriteWinsStrategy();
        }

        /// <summary>Picks the strategy for the remote operation's entity type and resolves the conflict.</summary>
        public ConflictResolution Resolve(SyncOperation remote, SyncOperation? local)
        {
            if (remote == null)
            {
                throw new ArgumentNullException(nameof(remote));
            }

            // Only the remote operation's type picks the strategy. A null local is passed through
            // to it as is.
            var strategy = _byType.TryGetValue(remote.EntityType, out var s) ? s : _fallback;
            return strategy.Resolve(remote, local);
        }

        /// <summary>Entity types that have a dedicated strategy.</summary>
        public IReadOnlyCollection<string> RegisteredTypes => _byType.Keys.ToArray();
    }
}
