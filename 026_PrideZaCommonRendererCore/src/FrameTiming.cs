namespace PrideZa.Common.Renderer.Core;

/// <summary>
/// The last frame's time, read back off the device rather than from a host stopwatch: bracketing
/// the submit with a stopwatch measures the CPU's backlog while the GPU is busy.
/// </summary>
/// <param name="SubmitMilliseconds">GPU time executing the frame's commands, never waiting on the window.</param>
/// <param name="CompleteMilliseconds">Until the device finished everything submitted so far, the previous rounds draining included.</param>
/// <param name="SinceRoundStartMilliseconds">From handing the device the round to it saying the round is done.</param>
/// <param name="DrawCalls">How many survived to the GPU, after clipping, culling and occlusion.</param>
/// <param name="Triangles">How many triangles the instanced draws submitted were made of, before fill.</param>
/// <param name="InstancesDrawn">Instances the instanced passes submitted.</param>
/// <param name="InstancesCulled">Instances the bounding volume hierarchy and the frustum rejected.</param>
/// <param name="CullMilliseconds">GPU time the culling pass ran — zero where it does not run on the GPU.</param>
public readonly record struct FrameTiming(double SubmitMilliseconds, double CompleteMilliseconds, double SinceRoundStartMilliseconds, int DrawCalls, long Triangles, int InstancesDrawn, int InstancesCulled, double CullMilliseconds)
{
    /// <summary>Labels whose anchor was on screen — before the ones hidden behind model geometry are told apart.</summary>
    public int LabelsDrawn { get; init; }

    /// <summary>GPU time labels and text cost, including hiding the ones behind the model.</summary>
    public double LabelMilliseconds { get; init; }
}
