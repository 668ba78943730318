using PrideZa.Multiplayer.Client.Enums;
using PrideZa.Multiplayer.Contracts;

namespace PrideZa.Multiplayer.Client.Pipeline.Strategies;

/// <summary>
/// Catch-all strategy: a remote operation that meets an edit this client still has pending for the
/// same entity wins over it; without a pending local edit there is no conflict.
/// </summary>
public sealed class LastWriteWinsStrategy : IConflictStrategy
{
    /// <inheritdoc />
    public string[] EntityTypes => [];

    /// <inheritdoc />
    public ConflictResolution Resolve(SyncOperation remote, SyncOperation? local)
    {
        if (remote is null)
        {
            throw new ArgumentNullException(nameof(remote));
        }

        // Any pending local edit loses, whatever its version or content. Only the presence of a
        // pending edit matters.
        return local is null ? ConflictResolution.NoConflict : ConflictResolution.TakeRemote;
    }
}
