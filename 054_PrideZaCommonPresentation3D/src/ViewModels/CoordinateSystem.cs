using PrideZa.Geometry;

namespace PrideZa.Common.Presentation3D.ViewModels;

/// <summary>
/// A local coordinate system of a scene object: its origin and its axes in global coordinates. The axes are
/// taken as given; the transformations use them normalized, so they turn and move but do not scale.
/// </summary>
public sealed record CoordinateSystem
{
    public static readonly Vector3D DefaultAxisX = new(1, 0, 0);
    public static readonly Vector3D DefaultAxisY = new(0, 1, 0);
    public static readonly Vector3D DefaultAxisZ = new(0, 0, 1);

    /// <summary>The global coordinate system: origin at zero, unit axes.</summary>
    public static CoordinateSystem Default { get; } = new();

    public Point3D Origin { get; init; }

    public Vector3D AxisX { get; init; } = DefaultAxisX;

    public Vector3D AxisY { get; init; } = DefaultAxisY;

    public Vector3D AxisZ { get; init; } = DefaultAxisZ;

    /// <summary>A direction given in this system, in global coordinates.</summary>
    public Vector3D ToGlobal(Vector3D local)
        => AxisX.Normalize * local.DirectionX + AxisY.Normalize * local.DirectionY + AxisZ.Normalize * local.DirectionZ;

    /// <summary>
    /// A point given in this system, in global coordinates; <paramref name="translate"/> false leaves out the
    /// origin, so only the rotation applies.
    /// </summary>
    public Point3D ToGlobal(Point3D local, bool translate = true)
    {
        var rotated = ToGlobal(new Vector3D(local.X, local.Y, local.Z));
        var origin = translate ? Origin : default;
        return origin + rotated;
    }

    /// <summary>A global direction in the coordinates of this system.</summary>
    public Vector3D ToLocal(Vector3D global)
        => new(global | AxisX.Normalize, global | AxisY.Normalize, global | AxisZ.Normalize);

    /// <summary>
    /// A global point in the coordinates of this system; <paramref name="translate"/> false leaves out the
    /// origin, so only the rotation applies.
    /// </summary>
    public Point3D ToLocal(Point3D global, bool translate = true)
    {
        var relative = translate ? global - Origin : new Vector3D(global.X, global.Y, global.Z);
        var local = ToLocal(relative);
        return new Point3D(local.DirectionX, local.DirectionY, local.DirectionZ);
    }
}
