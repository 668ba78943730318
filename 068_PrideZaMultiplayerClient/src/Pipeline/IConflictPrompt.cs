using PrideZa.Multiplayer.Client.Models;

namespace PrideZa.Multiplayer.Client.Pipeline;

/// <summary>
/// Asks which side of a detected conflict survives. The addin implements this by surfacing the conflict to
/// the user; a test or an automated policy can supply its own answer. The decision is returned
/// synchronously because the pipeline applies the chosen side before it continues with the next operation.
/// </summary>
public interface IConflictPrompt
{
    /// <param name="conflict">Both sides of the detected conflict.</param>
    /// <returns><c>true</c> to take the remote value, <c>false</c> to keep (re-send) the local one.</returns>
    bool Resolve(PendingConflict conflict);
}
