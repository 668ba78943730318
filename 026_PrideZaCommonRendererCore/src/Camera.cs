namespace PrideZa.Common.Renderer.Core;

using PrideZa.Geometry;
using System;
using System.Numerics;
using System.Threading;

/// <summary>
/// The eye side of the view.
/// It holds the view state and nothing else, and never anything that needs a GPU.
/// </summary>
/// <remarks>
/// <para>
/// One lock guards the state, which is why two threads cannot tear a state.
/// <see cref="Changed"/> is raised once per change, after the change is complete, and is never raised while the lock is held, so a subscriber can
/// read the camera and call back into it without deadlocking.
/// </para>
/// </remarks>
public sealed partial class Camera {
    // Half a degree per pixel of drag.
    private const float OrbitRadiansPerPixel = 0.008726646f;

    // What one roller notch scales the view by, in perspective and in orthographic.
    private const float PerspectiveZoomPerStep = 0.84f;
    private const float OrthographicZoomPerStep = 0.75757575f;

    // What a fit fills of the viewport: two hundredths are left free, so a model fills the view and not quite the edges.
    private const float FitFill = 0.98f;

    // The least distance a fit stands the eye at.
    private const float MinimumFitDistance = 0.001f;

    // A per cent of clearance beyond what a fit reaches.
    private const float NearClearance = 1.01f;

    // How many steps centring a pair of directions takes at most, and how closely it settles.
    private const int MaxCentringSteps = 8;
    private const float CentringTolerance = 0.000001f;

    /// <summary>
    /// Written only inside Update with the lock held, and read without it through State, so a
    /// reader sees either the old or the new state and never a mixture.
    /// </summary>
    private CameraState _state;

    // The one lock the state is changed under.
    private readonly Lock _gate = new Lock();

    /// <summary>Starts a camera in <paramref name="state"/>.</summary>
    public Camera(CameraState state) {
        ArgumentNullException.ThrowIfNull(state);

        _state = state;
    }

    /// <summary>The state a view is drawn from.</summary>
    public CameraState State => Volatile.Read(in _state);

    /// <summary>
    /// Raised once a change is complete, from the thread that made it, and never while this camera's lock is held.
    /// </summary>
    public event Action<Camera>? Changed;

    /// <summary>Replaces the state. Raises <see cref="Changed"/>.</summary>
    public void Set(CameraState state) {
        ArgumentNullException.ThrowIfNull(state);

        // The change ignores the state it is handed, so whatever another thread stored just before
        // is replaced outright.
        Update(_ => state);
    }

    /// <summary>
    ///     Turns the view around its target by the mouse having moved this far across and down the window.
    /// </summary>
    public void Orbit(float dxPixels, float dyPixels) =>
        Update(state => Orbited(state, dxPixels, dyPixels, state.Target));

    /// <summary>
    ///     Turns the view around <paramref name="pivot"/>, which keeps its place while the rest revolves about it.
    /// </summary>
    public void Orbit(float dxPixels, float dyPixels, Point3D pivot) =>
        Update(state => Orbited(state, dxPixels, dyPixels, pivot));

    /// <summary>Moves the view with the mouse having moved this far across and down the window, following it so that what was under the cursor stays under it.</summary>
    public void Pan(float dxPixels, float dyPixels, PixelSize viewport) {
        // An empty viewport would put a zero height under the division below, so the pan is
        // dropped instead.
        if (viewport.IsEmpty) {
            return;
        }

        // The magnitude of one pixel at the target itself.
        Update(state => state with {
            Target = state.Target + CameraState.Double((state.Up * dyPixels - state.Right * dxPixels) * (state.ViewHeight / viewport.Height))
        });
    }

    /// <summary>
    ///     Zooms about the point of the target plane under <paramref name="cursor" />, leaving it there, so the thing to zoom into is what is zoomed into.
    ///     <paramref name="steps" /> is measured in roller notches.
    ///     <paramref name="depth" /> is how far what is under the cursor stands from the eye, and is what the zoom moves towards in perspective.
    ///     It is ignored in orthographic.
    /// </summary>
    public void ZoomAtCursor(float steps, Vector2 cursor, PixelSize viewport, float depth) {
        // The depth is checked before the viewport, so a bad depth throws even when the viewport
        // is empty. NaN fails the comparison and throws too.
        if (!float.IsFinite(depth) || !(depth > 0.0f)) {
            throw new ArgumentOutOfRangeException(nameof(depth), depth, "The depth must be finite and above zero.");
        }

        if (viewport.IsEmpty) {
            return;
        }

        Update(state => {
            // Read from the state held under the lock, so the cursor point and the scaling agree
            // even when another thread changed the view just before.
            Point3D under = PointOnTargetPlane(state, cursor, viewport);
            if (state.Projection == CameraProjection.Orthographic) {
                // A negative step count gives a scale above one and zooms out. Two notches in give
                // about 0.574 of the distance.
                float scale = MathF.Pow(OrthographicZoomPerStep, steps);
                return state with {
                    Target = under + (state.Target - under) * scale,
                    Distance = state.Distance * scale
                };
            }

            float ratio = MathF.Pow(PerspectiveZoomPerStep, steps);
            // The point on the ray through the cursor at the given depth. It lies at
            // depth/Distance of the way from the eye to the target-plane point, because that point
            // is Distance along the view.
            Point3D onACrossSection = state.Eye + (under - state.Eye) * (depth / state.Distance);
            // The eye moves along that same ray, so the point keeps its place under the cursor.
            // The remaining gap is ratio times the old one: depth 10 and one notch leave 8.4.
            Point3D moved = onACrossSection + (state.Eye - onACrossSection) * ratio;
            float distance = depth * ratio;
            return state with {
                Target = moved + CameraState.Double(state.Forward) * distance,
                Distance = distance
            };
        });
    }

    /// <summary>
    /// Zooms until the rectangle spanned between two pixels fills the viewport, taking whichever dimension of the viewport is the constraint.
    /// Does nothing when the rectangle has no area.
    /// </summary>
    public void ZoomToRectangle(Vector2 corner, Vector2 oppositeCorner, PixelSize viewport) {
        Vector2 extents = Vector2.Abs(oppositeCorner - corner);
        // A rectangle with no width or no height has no fill to aim for, and NaN extents fail the
        // comparisons in the same way.
        if (viewport.IsEmpty || !(extents.X > 0.0f) || !(extents.Y > 0.0f)) {
            return;
        }

        // The larger fraction decides. A 200 by 100 pixel box in 800 by 600 gives max(0.25, 0.167)
        // = 0.25, so the distance is quartered. The view height scales with the distance in both
        // projections.
        float factor = MathF.Max(extents.X / viewport.Width, extents.Y / viewport.Height);
        Update(state => state with {
            Target = PointOnTargetPlane(state, (corner + oppositeCorner) / 2.0f, viewport),
            Distance = state.Distance * factor
        });
    }

    /// <summary>Turns the view so that the eye stands in <paramref name="direction"/> from the target, keeping the distance and the projection.</summary>
    public void LookFrom(Vector3 direction) {
        // A finite vector whose squared length overflows to infinity is refused as well.
        if (!float.IsFinite(direction.LengthSquared()) || !(direction.LengthSquared() > 0.0f)) {
            throw new ArgumentException("The direction must be finite and not zero.", nameof(direction));
        }

        Vector3 towards = Vector3.Normalize(direction);
        // The direction points from the target to the eye, and z is up, so the pitch lies between
        // minus and plus a quarter turn.
        float pitch = MathF.Asin(towards.Z);

        // Straight down or straight up leaves the yaw undecided wherever the other axes are a rounding error apart, so it is settled
        // to one fixed yaw.
        bool vertical = MathF.Abs(towards.X) < CentringTolerance && MathF.Abs(towards.Y) < CentringTolerance;
        // At a yaw of minus a quarter turn Right is (1, 0, 0), so x runs across the screen when
        // looking straight down or up.
        float yaw = vertical ? -MathF.PI / 2.0f : MathF.Atan2(towards.Y, towards.X);
        Update(state => state with { Yaw = yaw, Pitch = pitch });
    }

    /// <summary>
    ///     Fits <paramref name="bounds"/> to the viewport without turning, reading how far the box reaches along each direction from its corners.
    ///     Does nothing when the box is empty.
    /// </summary>
    public void FitToBounds(WorldBounds bounds, PixelSize viewport) {
        if (bounds.IsEmpty) {
            return;
        }

        // The box's half extents. A direction with a zero component below picks the middle of that
        // face, which changes nothing because that component adds nothing to the dot product.
        Vector3 half = SceneSpace.Point(bounds.Max, bounds.Center);
        FitTo(
            bounds.Center,
            (Point3D _, ReadOnlySpan<Vector3> directions, Span<float> reach, Span<Vector3> farthest) => {
                // A vertex of the axis-aligned box is the corner a direction points to.
                for (int corner = 0; corner < directions.Length; corner++) {
                    farthest[corner] = half * new Vector3(MathF.Sign(directions[corner].X), MathF.Sign(directions[corner].Y), MathF.Sign(directions[corner].Z));
                    reach[corner] = Vector3.Dot(directions[corner], farthest[corner]);
                }
            },
            viewport
        );
    }

    /// <summary>
    ///     Fits what <paramref name="reachAlong"/> describes to the viewport without turning, which is how geometry too large to be traversed vertex by
    ///     vertex is fit from a box it can see.
    /// </summary>
    public void FitTo(Point3D origin, ReachAlong reachAlong, PixelSize viewport) {
        ArgumentNullException.ThrowIfNull(reachAlong);

        if (viewport.IsEmpty) {
            return;
        }

        Update(state => Fitted(state, origin, reachAlong, viewport));
    }

    // Moves the eye's offset along the forward axis until the reaches along the two directions either side of it balance, and returns half
    // of what still separates them.
    private static float CentredOffset(Vector3 axis, Vector3 forward, float slope, float distance, Point3D origin, ReachAlong reachAlong, Span<float> reach, Span<Vector3> farthest) {
        Span<Vector3> directions = stackalloc Vector3[2];
        for (int step = 0; step < MaxCentringSteps; step++) {
            // Zero when the two reaches balance at this slope. reach and farthest must already
            // hold the values for the incoming slope, since the first pass reads them before
            // reachAlong is called.
            float gap = reach[0] + reach[1] - 2.0f * slope * distance;
            float scale = Vector3.Dot(farthest[0] + farthest[1], forward) + 2.0f * distance;
            // The tolerance scales with the size of the geometry, so large and small models settle
            // to the same relative precision.
            if (MathF.Abs(gap) <= CentringTolerance * scale) {
                break;
            }

            slope += gap / scale;
            directions[0] = axis - forward * slope;
            directions[1] = -axis - forward * slope;
            reachAlong(origin, directions, reach, farthest);
        }

        // Returned even when eight steps did not settle the gap.
        return (reach[0] - reach[1]) * 0.5f;
    }

    private static CameraState Orbited(CameraState state, float dxPixels, float dyPixels, Point3D pivot) {
        CameraState turned = state with {
            Yaw = state.Yaw - dxPixels * OrbitRadiansPerPixel,
            Pitch = state.Pitch + dyPixels * OrbitRadiansPerPixel
        };

        // The target's offset from the pivot is read off the old frame and written back onto the turned one, so the pivot keeps its place
        // on the screen.
        Vector3D relative = state.Target - pivot;
        double across = CameraState.Dot(relative, state.Right);
        double down = CameraState.Dot(relative, state.Up);
        double along = CameraState.Dot(relative, state.Forward);
        // With the pivot at the target the offset is zero, and the target stays where it was.
        return turned with {
            Target = pivot + CameraState.Double(turned.Right) * across + CameraState.Double(turned.Up) * down + CameraState.Double(turned.Forward) * along
        };
    }

    // Where a pixel points on the plane through the target, perpendicular to the view direction. Perspective is measured there so that a zoom
    // about the cursor moves in towards what is under it.
    private static Point3D PointOnTargetPlane(CameraState state, Vector2 pixel, PixelSize viewport) {
        float half = state.ViewHeight / 2.0f;
        // Pixel 0 maps to -1 and the full width to +1. The y term is flipped because pixel rows
        // grow downwards. The centre pixel gives the target itself.
        float across = (2.0f * pixel.X / viewport.Width - 1.0f) * half * viewport.AspectRatio;
        float down = (1.0f - 2.0f * pixel.Y / viewport.Height) * half;
        return state.Target + CameraState.Double(state.Right * across + state.Up * down);
    }

    // Builds the next state from the current one and stores it with the lock held, then raises the event from the thread that made the
    // change once the lock is released.
    private void Update(Func<CameraState, CameraState> change) {
        using (_gate.EnterScope()) {
            // A change that throws leaves the state as it was and raises nothing.
            Volatile.Write(ref _state, change(_state));
        }

        // Raised after every Update, even when the new state equals the old one. A subscriber may
        // already see a later state stored by another thread.
        Changed?.Invoke(this);
    }
}
