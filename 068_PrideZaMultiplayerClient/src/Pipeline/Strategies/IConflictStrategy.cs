using PrideZa.Multiplayer.Client.Enums;
using PrideZa.Multiplayer.Contracts;

namespace PrideZa.Multiplayer.Client.Pipeline.Strategies;

/// <summary>
/// Pluggable strategy for resolving the conflict between an incoming remote operation and a local pending one.
/// The selection of a strategy lives in <see cref="ConflictResolver"/>.
/// </summary>
public interface IConflictStrategy
{
    /// <summary>
    /// Entity types this strategy applies to. An empty array means it serves as the catch-all
    /// fallback for anything not covered by a more specific strategy.
    /// </summary>
    string[] EntityTypes { get; }

    /// <summary>
    /// Decides how the remote operation should be treated against the local pending operation for the same entity.
    /// </summary>
    /// <param name="remote">Remote operation received via the hub.</param>
    /// <param name="local">Local pending operation for the same entity, or <c>null</c> when there is none.</param>
    ConflictResolution Resolve(SyncOperation remote, SyncOperation? local);
}
