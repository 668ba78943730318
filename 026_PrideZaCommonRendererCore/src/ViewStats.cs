/*
 * Holds a snapshot of render counters: the frame count, the last frame's timing, running
 * millisecond totals for each stage, and GPU memory.
 */
namespace PrideZa.Common.Renderer.Core;

public readonly record struct ViewStats
{
	public long Frames { get; init; }
	public FrameTiming LastFrame { get; init; }
	public double TotalSubmitMilliseconds { get; init; }
	public double TotalCompleteMilliseconds { get; init; }
	public double TotalSinceRoundStartMilliseconds { get; init; }
	public double TotalCullMilliseconds { get; init; }
	public double TotalLabelMilliseconds { get; init; }
	public GpuMemory Memory { get; init; }
}
