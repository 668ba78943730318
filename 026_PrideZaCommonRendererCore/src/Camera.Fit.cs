namespace PrideZa.Common.Renderer.Core;

using PrideZa.Geometry;
using System;
using System.Numerics;

/// <summary>The other piece of the camera: where a fit puts the eye.</summary>
public sealed partial class Camera {
    /// <summary>
    ///     <paramref name="state"/> moved, without turning, so that what <paramref name="reachAlong"/> describes around <paramref name="origin"/>
    ///     fills <see cref="FitFill"/> of the viewport along its tighter dimension and is centred along the other one.
    ///     Perspective stands the eye back until each pair of opposite sides of the view just holds it, then centres each pair at that distance;
    ///     orthographic sizes the view height to it. A fit of nothing leaves the state as it is.
    /// </summary>
    private static CameraState Fitted(CameraState state, Point3D origin, ReachAlong reachAlong, PixelSize viewport) {
        Vector3 forward = state.Forward;
        Vector3 right = state.Right;
        Vector3 up = state.Up;
        float aspect = viewport.AspectRatio;
        Span<Vector3> directions = stackalloc Vector3[2];
        Span<float> across = stackalloc float[2];
        Span<Vector3> acrossFarthest = stackalloc Vector3[2];
        Span<float> upward = stackalloc float[2];
        Span<Vector3> upwardFarthest = stackalloc Vector3[2];

        // Orthographic reaches along the axes themselves; perspective along the normals of the sides of a view that fills FitFill.
        float vertical = state.Projection == CameraProjection.Orthographic ? 0.0f : MathF.Tan(state.FieldOfView / 2.0f) * FitFill;
        float horizontal = vertical * aspect;
        directions[0] = right - forward * horizontal;
        directions[1] = -right - forward * horizontal;
        reachAlong(origin, directions, across, acrossFarthest);
        directions[0] = up - forward * vertical;
        directions[1] = -up - forward * vertical;
        reachAlong(origin, directions, upward, upwardFarthest);
        if (!float.IsFinite(across[0] + across[1] + upward[0] + upward[1])) {
            return state;
        }

        if (state.Projection == CameraProjection.Orthographic) {
            // The half height that holds both dimensions, and the offsets that centre both.
            float half = MathF.Max((upward[0] + upward[1]) / 2.0f, (across[0] + across[1]) / 2.0f / aspect) / FitFill;
            return state with {
                Target = origin + CameraState.Double(right * ((across[0] - across[1]) / 2.0f) + up * ((upward[0] - upward[1]) / 2.0f)),
                Distance = MathF.Max(half / MathF.Tan(state.FieldOfView / 2.0f), MinimumFitDistance)
            };
        }

        // The sides through the eye hold a reach r0 on one side and r1 on the other from a distance of (r0 + r1) / (2 · slope); the
        // tighter pair decides.
        float distance = MathF.Max((across[0] + across[1]) / (2.0f * horizontal), (upward[0] + upward[1]) / (2.0f * vertical));

        // What reaches back towards the eye stays in front of it, with a per cent to spare.
        Span<float> depth = stackalloc float[2];
        Span<Vector3> depthFarthest = stackalloc Vector3[2];
        directions[0] = -forward;
        directions[1] = forward;
        reachAlong(origin, directions, depth, depthFarthest);
        distance = MathF.Max(MathF.Max(distance, depth[0] * NearClearance), MinimumFitDistance);

        // At that distance the looser pair has room to spare, so it is centred rather than filled.
        float offsetAcross = CentredOffset(right, forward, horizontal, distance, origin, reachAlong, across, acrossFarthest);
        float offsetUpward = CentredOffset(up, forward, vertical, distance, origin, reachAlong, upward, upwardFarthest);
        return state with {
            Target = origin + CameraState.Double(right * offsetAcross + up * offsetUpward),
            Distance = distance
        };
    }
}
