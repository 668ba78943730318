/*
 * Turns solids, axis crosses and point runs into MeshData, and builds the MeshKey that names each
 * shared mesh. Key and mesh methods come in pairs, CrossKey with Cross and PolylineKey with
 * Polyline, and each key starts with its own tag.
 */
using System.Numerics;

using PrideZa.Common.MeshGeometry;
using PrideZa.Common.Renderer.Core;
using PrideZa.Geometry;

namespace PrideZa.Common.Renderer.Adapter;

/// <summary>Surfaces worth sharing: a body built once, found again by its <see cref="MeshKey"/>.</summary>
public static class Meshes
{
    public const double KeyStep = 1e-6;
    public const double CreaseAngle = 0.79;

    public static MeshData ToMeshData(Solid solid)
    {
        return ToMeshData(solid, new Point3D(0, 0, 0));
    }

    public static MeshData ToMeshData(Solid solid, Point3D origin)
    {
        TriangleMesh mesh = solid.ToMesh(origin, CreaseAngle);

        return new MeshData(mesh.Positions, mesh.Normals, mesh.Indices);
    }

    /// <summary>The frame a section's face is drawn in, placed at origin.</summary>
    public static Matrix44 SectionFrame(Point3D origin)
    {
        return Matrix44.FromAxes(origin, new Vector3D(0, 1, 0), new Vector3D(0, 0, 1), new Vector3D(1, 0, 0));
    }

    /// <summary>Three axes of the given half arm, centred on the origin.</summary>
    public static MeshKey CrossKey(float halfArm)
    {
        var key = new MeshKeyBuilder("cross");

        key.Add(halfArm, KeyStep);

        return key.Build();
    }

    public static MeshData Cross(float halfArm)
    {
        // The indices pair the six endpoints as 0-1, 2-3 and 4-5. That gives one line along each
        // of X, Y and Z, running from -halfArm to +halfArm.
        return MeshData.Lines(
            [
                new(-halfArm, 0, 0), new(halfArm, 0, 0),
                new(0, -halfArm, 0), new(0, halfArm, 0),
                new(0, 0, -halfArm), new(0, 0, halfArm)
            ],
            [0, 1, 2, 3, 4, 5]);
    }

    public static MeshKey PolylineKey(IReadOnlyList<Point3D> points)
    {
        var key = new MeshKeyBuilder("polyline");

        // The count goes in first, so point runs of different lengths start their keys
        // differently.
        key.Add(points.Count);

        foreach (Point3D point in points)
        {
            key.Add(point.X, KeyStep);
            key.Add(point.Y, KeyStep);
            key.Add(point.Z, KeyStep);
        }

        return key.Build();
    }

    /// <summary>One run of segments, its positions relative to the world origin.</summary>
    public static MeshData Polyline(IReadOnlyList<Point3D> points)
    {
        return Polyline(points, new Point3D(0, 0, 0));
    }

    public static MeshData Polyline(IReadOnlyList<Point3D> points, Point3D origin)
    {
        var positions = new Vector3[points.Count];
        var indices = new uint[2 * (points.Count - 1)];

        for (int i = 0; i < points.Count; i++)
        {
            // The offset from origin is taken in double before the cast to float, so points far
            // from the world origin keep their precision near origin.
            Vector3D relative = points[i] - origin;

            positions[i] = new((float)relative.DirectionX, (float)relative.DirectionY, (float)relative.DirectionZ);
        }

        // Each neighbouring pair becomes one line. For three points the indices are 0,1,1,2, which
        // fills the 2 * (Count - 1) slots.
        for (int i = 0; i + 1 < points.Count; i++)
        {
            indices[2 * i] = (uint)i;
            indices[2 * i + 1] = (uint)(i + 1);
        }

        return MeshData.Lines(positions, indices);
    }

}
