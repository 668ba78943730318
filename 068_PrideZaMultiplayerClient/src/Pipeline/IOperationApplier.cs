using PrideZa.Multiplayer.Contracts;

namespace PrideZa.Multiplayer.Client.Pipeline;

/// <summary>
/// Applies a synchronized remote operation to the local models. The host implements this by routing by
/// entity type to the real model adapter, so the pipeline stays model-agnostic.
/// </summary>
public interface IOperationApplier
{
    /// <summary>
    /// SyncQueue calls this under its apply gate; a throw stops that queue for good.
    /// </summary>
    Task ApplyAsync(SyncOperation operation);
}
