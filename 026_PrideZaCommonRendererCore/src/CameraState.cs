namespace PrideZa.Common.Renderer.Core;

using PrideZa.Geometry;
using System;
using System.Numerics;

/// <summary>
/// An immutable snapshot of an eye: where it looks and how it turns the world it sees into a picture.
/// </summary>
/// <remarks>
/// <para>
/// The view direction is a spherical coordinate rather than its components, so that yawing and pitching can never accumulate a roll about it:
/// the up vector stays in the vertical plane for every yaw and pitch, which is what keeps z rising on the screen while x and y change.
/// </para>
/// <para>
/// Where it stands is not kept as a separate point: the eye is the target pulled back along the view direction by the distance.
/// </para>
/// </remarks>
/// <param name="Target">The point the camera looks at.</param>
/// <param name="Distance">How far the eye stands from the target.</param>
/// <param name="Yaw">Which way the view points along the horizontal plane, in radians.</param>
/// <param name="Pitch">Which way the viewing direction points above or below the horizontal plane, in radians.</param>
/// <param name="FieldOfView">The angle of the view at its vertical, in radians.</param>
/// <param name="Projection">Perspective keeps depth in what it is drawn as; orthographic does not.</param>
public sealed record CameraState(
    Point3D Target,
    float Distance,
    float Yaw,
    float Pitch,
    float FieldOfView,
    CameraProjection Projection = CameraProjection.Perspective
) {
    /// <summary>The unit vector the camera looks along, pointing from the eye at the target.</summary>
    public Vector3 Forward => -new Vector3(
        MathF.Cos(Pitch) * MathF.Cos(Yaw),
        MathF.Cos(Pitch) * MathF.Sin(Yaw),
        MathF.Sin(Pitch)
    );

    /// <summary>The unit vector pointing across the screen, towards its own right edge.</summary>
    public Vector3 Right => new Vector3(-MathF.Sin(Yaw), MathF.Cos(Yaw), 0.0f);

    /// <summary>The unit vector pointing up the screen.</summary>
    public Vector3 Up => Vector3.Cross(Right, Forward);

    /// <summary>Where the eye stands: the target pulled back from it along the view direction by the distance.</summary>
    public Point3D Eye => Target - Double(Forward) * Distance;

    /// <summary>The height of the view at its own middle, in whatever units the distance is in: the height of the cross-section at the target.</summary>
    public float ViewHeight => 2.0f * Distance * MathF.Tan(FieldOfView / 2.0f);

    /// <summary>The distance to the nearest thing that is drawn, a thousandth of the distance:
    /// far enough in front of the eye that the depth it is put through keeps precision where all of the view is.</summary>
    public float NearPlane => Distance * 0.001f;

    /// <summary>
    ///     The matrix that turns a world position, given relative to <paramref name="origin" />, into a
    ///     position in eye coordinates, before the projection has been applied.
    /// </summary>
    public Matrix4x4 GetViewMatrix(Point3D origin) => Matrix4x4.CreateLookTo(
        SceneSpace.Point(Eye, origin),
        Forward,
        Up
    );

    /// <summary>
    ///     The matrix that takes eye coordinates to clip space.
    ///     Orthographic fits its depth range to <paramref name="sceneBounds" />, measured from the eye given relative to <paramref name="origin" />.
    ///     Perspective has its near plane at <see cref="NearPlane" /> and no far plane.
    /// </summary>
    public Matrix4x4 GetProjectionMatrix(float aspectRatio, Bounds3 sceneBounds, Point3D origin) {
        if (Projection == CameraProjection.Orthographic) {
            // The depth range covers what is being drawn, so a sheet or a column far from the eye along the view direction is still inside it.
            (float near, float far) = OrthographicDepthRange(sceneBounds, SceneSpace.Point(Eye, origin));
            float half = ViewHeight / 2.0f;
            float depth = far - near;
            // Row-vector form. A point d in front has a view z of -d and gets a depth of (far - d)
            // / depth: one at near, zero at far.
            return new Matrix4x4(
                1.0f / (half * aspectRatio), 0.0f, 0.0f, 0.0f,
                0.0f, 1.0f / half, 0.0f, 0.0f,
                0.0f, 0.0f, 1.0f / depth, 0.0f,
                0.0f, 0.0f, far / depth, 1.0f
            );
        }

        // Depth runs from one at the near plane to zero at infinity.
        float tangent = MathF.Tan(FieldOfView / 2.0f);
        // Only a field of view strictly between zero and a half turn gives a finite, positive
        // focal length.
        float focal = 1.0f / tangent;
        // With w set to -z, a point d in front gets a depth of NearPlane / d. At ten times the
        // near plane that is 0.1.
        return new Matrix4x4(
            focal / aspectRatio, 0.0f, 0.0f, 0.0f,
            0.0f, focal, 0.0f, 0.0f,
            0.0f, 0.0f, 0.0f, -1.0f,
            0.0f, 0.0f, NearPlane, 0.0f
        );
    }

    /// <summary>
    ///     The view and projection together, taking a world position relative to <paramref name="origin" /> to clip space for a viewport of
    ///     <paramref name="size" />.
    /// </summary>
    internal Matrix4x4 GetScreenMatrix(Point3D origin, PixelSize size) =>
        GetViewMatrix(origin) * GetProjectionMatrix(size.AspectRatio, Bounds3.Empty, origin);

    /// <summary>How far along the view direction <paramref name="point" /> stands, which is what a zoom about the cursor keeps unchanged.</summary>
    internal float DepthOf(Point3D point) => (float)Dot(point - Eye, Forward);

    internal static Vector3D Double(Vector3 vector) => new((double)vector.X, (double)vector.Y, (double)vector.Z);

    internal static double Dot(Vector3D vector, Vector3 axis) => vector.DirectionX * axis.X +
                                                                 vector.DirectionY * axis.Y +
                                                                 vector.DirectionZ * axis.Z;

    // Where the volume being drawn lies along the view direction, measured from the eye, widened by a tenth of a per cent of it on each side,
    // or of the distance when nothing is being drawn, so that a point exactly on an edge is still inside it rather than rounded onto the wrong side.
    private (float, float) OrthographicDepthRange(Bounds3 sceneBounds, Vector3 eye) {
        Vector3 view = Forward;
        // Starting both ends at the distance keeps the target's own depth inside the range, even
        // when the bounds are empty.
        float near = Distance;
        float far = Distance;
        if (!sceneBounds.IsEmpty) {
            for (int corner = 0; corner < 8; corner++) {
                float depth = Vector3.Dot(sceneBounds.Corner(corner) - eye, view);
                near = MathF.Min(near, depth);
                far = MathF.Max(far, depth);
            }
        }

        // The slack is a thousandth of the larger of the span and the distance. A distance of 10
        // with a scene spanning 9.5 to 10.5 gives 0.01 on each side.
        float span = MathF.Max(far - near, Distance);
        float slack = span * 0.001f;
        return (near - slack, far + slack);
    }
}
