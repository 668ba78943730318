/*
 * Writes regions, points, vectors and polylines into a MeshKeyBuilder as a flat run of counts and
 * coordinates given with Meshes.KeyStep, so equal geometry feeds the builder the same values. A
 * region goes through the polyline writer for its outline and for each opening.
 */
using PrideZa.Common.Renderer.Core;
using PrideZa.Geometry;

namespace PrideZa.Common.Renderer.Adapter;

/// <summary>Geometry written into a <see cref="MeshKeyBuilder"/>, coordinates to a millionth.</summary>
public static class MeshKeys
{
    public static void Add(ref MeshKeyBuilder key, Region2D region)
    {
        Add(ref key, region.Outline);
        // The opening count comes before the openings, so regions whose polylines would otherwise
        // write the same run get different keys.
        key.Add(region.Openings.Count);

        foreach (PolyLine2D opening in region.Openings)
        {
            Add(ref key, opening);
        }
    }

    public static void Add(ref MeshKeyBuilder key, Point3D point)
    {
        Add(ref key, point.X, point.Y, point.Z);
    }

    public static void Add(ref MeshKeyBuilder key, Vector3D vector)
    {
        Add(ref key, vector.DirectionX, vector.DirectionY, vector.DirectionZ);
    }

    private static void Add(ref MeshKeyBuilder key, double x, double y, double z)
    {
        key.Add(x, Meshes.KeyStep);
        key.Add(y, Meshes.KeyStep);
        key.Add(z, Meshes.KeyStep);
    }

    private static void Add(ref MeshKeyBuilder key, PolyLine2D polyline)
    {
        key.Add(polyline.Count);

        foreach (Segment2D segment in polyline.Segments)
        {
            key.Add(segment.StartPoint.X, Meshes.KeyStep);
            key.Add(segment.StartPoint.Y, Meshes.KeyStep);

            if (segment is ArcSegment2D arc)
            {
                // The 1 or 0 flag marks an arc or a straight segment, so an arc and a line with
                // the same ends give different keys.
                key.Add(1);
                key.Add(arc.IntermedPoint.X, Meshes.KeyStep);
                key.Add(arc.IntermedPoint.Y, Meshes.KeyStep);
            }
            else
            {
                key.Add(0);
            }

            key.Add(segment.EndPoint.X, Meshes.KeyStep);
            key.Add(segment.EndPoint.Y, Meshes.KeyStep);
        }
    }
}
