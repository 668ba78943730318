using PrideZa.Multiplayer.Contracts;

namespace PrideZa.Multiplayer.Client.Models;

/// <summary>
/// A conflict held for manual resolution: a remote edit on an entity this client also edited locally.
/// The addin shows both sides and asks the user which one to keep; the choice goes back through
/// <see cref="Pipeline.IConflictPrompt"/>. The whole remote <see cref="SyncOperation"/> is kept so a
/// "take remote" choice can be applied without refetching.
/// </summary>
public sealed class PendingConflict
{
    /// <summary>The entity type whose edits collided.</summary>
    public string EntityType { get; set; } = string.Empty;

    /// <summary>Stable identifier of the colliding entity.</summary>
    public string EntityId { get; set; } = string.Empty;

    /// <summary>The edit this client made locally and the server has not yet acknowledged.</summary>
    public SyncOperation Local { get; set; } = new();

    /// <summary>The remote edit that arrived for the same entity while the local one was still pending.</summary>
    public SyncOperation Remote { get; set; } = new();

    /// <summary>
    /// 1-based position of this conflict among the conflicts of the batch the queue is applying, so the
    /// addin can show "1 of 3".
    /// </summary>
    public int QueueIndex { get; set; } = 1;

    /// <summary>Total number of conflicts in the batch.</summary>
    public int QueueTotal { get; set; } = 1;
}
