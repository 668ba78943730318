using System.Numerics;
using PrideZa.Geometry;

namespace PrideZa.Common.Renderer.Core;

/// <summary>
/// An axis aligned box in world coordinates, in double precision; the empty box has inverted corners
/// (<see cref="Empty" />), and unions recover from it, as with <see cref="Bounds3" />.
/// </summary>
/// <param name="Min">The corner with the smallest coordinates.</param>
/// <param name="Max">The corner with the largest coordinates.</param>
public readonly record struct WorldBounds(Point3D Min, Point3D Max)
{
    /// <summary>The box holding nothing.</summary>
    public static WorldBounds Empty { get; } = new(
        new Point3D(double.PositiveInfinity, double.PositiveInfinity, double.PositiveInfinity),
        new Point3D(double.NegativeInfinity, double.NegativeInfinity, double.NegativeInfinity));

    /// <summary>Whether the box holds nothing.</summary>
    public bool IsEmpty => Min.X > Max.X || Min.Y > Max.Y || Min.Z > Max.Z;

    /// <summary>The midpoint.</summary>
    public Point3D Center => new((Min.X + Max.X) / 2, (Min.Y + Max.Y) / 2, (Min.Z + Max.Z) / 2);

    /// <summary>The dimensions.</summary>
    public Vector3D Size => Max - Min;

    /// <summary>The smallest box holding both; an empty one adds nothing.</summary>
    public WorldBounds Union(WorldBounds other)
    {
        if (IsEmpty)
            return other;
        if (other.IsEmpty)
            return this;
        return new WorldBounds(
            new Point3D(Math.Min(Min.X, other.Min.X), Math.Min(Min.Y, other.Min.Y), Math.Min(Min.Z, other.Min.Z)),
            new Point3D(Math.Max(Max.X, other.Max.X), Math.Max(Max.Y, other.Max.Y), Math.Max(Max.Z, other.Max.Z)));
    }

    /// <summary>The corner selected by the index's low three bits, each taking one axis from the minimum or maximum.</summary>
    internal Point3D Corner(int index) => new(
        (index & 1) == 0 ? Min.X : Max.X,
        (index & 2) == 0 ? Min.Y : Max.Y,
        (index & 4) == 0 ? Min.Z : Max.Z);

    /// <summary>
    /// The world box around a mesh's local <paramref name="local"/> box placed by <paramref name="transform"/>: the eight
    /// corners are transformed in double precision, so a far-off placement keeps its digits.
    /// </summary>
    public static WorldBounds Of(Bounds3 local, Matrix44 transform)
    {
        if (local.IsEmpty)
            return Empty;
        var bounds = Empty;
        for (var corner = 0; corner < 8; corner++)
        {
            Vector3 point = local.Corner(corner);
            Point3D world = transform * new Point3D(point.X, point.Y, point.Z);
            bounds = bounds.Union(new WorldBounds(world, world));
        }
        return bounds;
    }
}
