using PrideZa.Multiplayer.Client.Enums;
using PrideZa.Multiplayer.Contracts;

namespace PrideZa.Multiplayer.Client.Pipeline.Strategies;

/// <summary>
/// Surfaces a remote operation as <see cref="ConflictResolution.RequiresUserInput"/> whenever it collides
/// with a local one already pending for the same entity, so the addin can ask the user which value wins;
/// without a pending local edit the result is <see cref="ConflictResolution.NoConflict"/>.
/// </summary>
public sealed class ManualMergeStrategy : IConflictStrategy
{
    private readonly string[] _entityTypes;

    /// <param name="entityTypes">
    /// Entity types whose conflicts are surfaced for manual confirmation; <c>null</c> means none.
    /// </param>
    public ManualMergeStrategy(params string[] entityTypes)
    {
        // An explicit null or no arguments gives an empty array. Per
        // IConflictStrategy.EntityTypes, empty marks a catch-all strategy.
        _entityTypes = entityTypes ?? [];
    }

    /// <inheritdoc />
    public string[] EntityTypes => _entityTypes;

    /// <inheritdoc />
    public ConflictResolution Resolve(SyncOperation remote, SyncOperation? local)
    {
        if (remote is null)
        {
            throw new ArgumentNullException(nameof(remote));
        }

        // No local edit of the same entity: nothing to compare, no conflict.
        if (local is null)
        {
            return ConflictResolution.NoConflict;
        }

        // Every pending local edit prompts, even when both sides carry the same payload.
        return ConflictResolution.RequiresUserInput;
    }
}
