namespace PrideZa.Common.Renderer.Core;

/// <summary>
/// What the engine is holding on the GPU, all in one read. The byte total is what the host's
/// budget is measured against.
/// </summary>
/// <param name="Memory">Bytes per sub-total — see <see cref="GpuMemory"/> for what counts.</param>
/// <param name="BvhRebuilds">How many times the bounding volume hierarchy has been rebuilt.</param>
public readonly record struct EngineStats(GpuMemory Memory, long BvhRebuilds);
