namespace PrideZa.Common.Renderer.Core;

using System;

/// <summary>A turn from one view to another.</summary>
/// <remarks>
///     The states are kept whole rather than being samples along a path, because where a turn is part way through is a function of the time alone.
/// </remarks>
internal sealed class CameraTurn(CameraState start, CameraState end) {
    /// <summary>How long a turn takes.</summary>
    public static readonly TimeSpan Duration = TimeSpan.FromSeconds(0.3);

    /// <summary>Where this turn stands at <paramref name="elapsed" /> into it.</summary>
    public CameraState At(TimeSpan elapsed) {
        // At or past the end the end state is returned exactly, not a rounded blend of the two.
        if (elapsed >= Duration) {
            return end;
        }

        // A negative elapsed time is held at the start.
        float t = (float)Math.Max(0.0, elapsed / Duration);
        // FieldOfView and Projection come from the start until the end is reached, then jump.
        // Shorter turns three quarters of a turn into minus a quarter.
        return start with {
            Target = start.Target + (end.Target - start.Target) * t,
            Distance = start.Distance + (end.Distance - start.Distance) * t,
            Yaw = start.Yaw + Shorter(end.Yaw - start.Yaw) * t,
            Pitch = start.Pitch + Shorter(end.Pitch - start.Pitch) * t
        };
    }

    /// <summary>Brings an angle into the range from minus a half turn to a half turn, so a turn takes the shorter way round.</summary>
    private static float Shorter(float angle) => MathF.IEEERemainder(angle, 2.0f * MathF.PI);
}
