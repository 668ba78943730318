using System;
using System.Buffers;
using System.Collections.Generic;
using System.Numerics;
using PrideZa.Geometry;

namespace PrideZa.Common.Renderer.Core;

/// <summary>
/// Resolves a screen-space rectangle (rubber band) to the set of pick ids under it.
/// </summary>
internal static class RectanglePicking
{
    /// <summary>
    /// Capacity of the Sutherland-Hodgman buffers.
    /// </summary>
    private const int MaxCorners = 14;

    /// <summary>
    /// Bounds are in scene space, around the same origin as the view volume and the rented points.
    /// </summary>
    private readonly record struct Candidate(Instance Instance, Mesh Mesh, Bounds3 Bounds);

    /// <summary>
    /// The pick id of every primitive under the rectangle spanning <paramref name="corner"/> and
    /// <paramref name="oppositeCorner"/>.
    /// </summary>
    public static HashSet<uint> Pick(
        Scene scene,
        CameraState camera,
        PixelSize size,
        CategoryMask filter,
        IReadOnlyList<Plane3D> clipPlanes,
        Vector2 corner,
        Vector2 oppositeCorner,
        RectangleMode mode)
    {
        HashSet<uint> picked = new();
        Vector2 window = new(size.Width, size.Height);
        // Ordering the corners first lets the drag go in any direction. Clamping keeps the
        // rectangle inside the window.
        Vector2 left = Vector2.Clamp(Vector2.Min(corner, oppositeCorner), Vector2.Zero, window);
        Vector2 right = Vector2.Clamp(Vector2.Max(corner, oppositeCorner), Vector2.Zero, window);
        // Written as negated comparisons so that a NaN corner also yields an empty set.
        if (!(right.X > left.X) || !(right.Y > left.Y))
        {
            return picked;
        }

        // Geometry, bounds and volume are all shifted around the camera target, so every step must
        // use this same origin.
        Point3D origin = camera.Target;
        ViewVolume volume = ViewVolume.Of(camera, origin, size, filter, clipPlanes, left, right);
        Span<Vector4> sides = stackalloc Vector4[4];
        // CopyCuts returns how many cut planes it wrote, and only that many are passed on.
        Span<Vector4> cuts = stackalloc Vector4[7];
        volume.CopySides(sides);
        foreach (Candidate candidate in Candidates(scene, volume, origin, null))
        {
            uint pickId = candidate.Instance.PickId;
            // Several instances can share a pick id. Once one is taken, the others are not clipped
            // again.
            if (!picked.Contains(pickId) && Takes(
                candidate,
                in volume,
                origin,
                sides,
                cuts.Slice(0, volume.CopyCuts(cuts, candidate.Instance.Unclippable)),
                mode))
            {
                picked.Add(pickId);
            }
        }

        return picked;
    }

    /// <summary>
    /// How a set of primitives is drawn on the screen under <paramref name="camera"/>, clipped
    /// against the volume the renderer draws in, or <see langword="null"/> when no instance of
    /// any of those primitives is within that volume, or the volume is empty.
    /// </summary>
    public static ScreenFootprint? Footprint(
        Scene scene,
        CameraState camera,
        PixelSize size,
        CategoryMask filter,
        IReadOnlyList<Plane3D> clipPlanes,
        IReadOnlySet<uint> pickIds)
    {
        if (size.IsEmpty)
        {
            return null;
        }

        Point3D origin = camera.Target;
        ViewVolume volume = ViewVolume.Of(camera, origin, size, filter, clipPlanes);
        Matrix4x4 screen = camera.GetScreenMatrix(origin, size);

        // The four rectangle sides come first and the cuts are written after them, in one span.
        Span<Vector4> sides = stackalloc Vector4[11];
        // Each plane adds at most one corner to a convex polygon. A triangle clipped by 11 planes
        // keeps at most 3 + 11 = 14.
        Span<Vector3> triangle = stackalloc Vector3[MaxCorners];
        Span<Vector3> scratch = stackalloc Vector3[MaxCorners];
        Span<Vector2> pixels = stackalloc Vector2[MaxCorners];

        volume.CopySides(sides);
        Vector2 min = new(float.MaxValue);
        Vector2 max = new(float.MinValue);
        Vector2 middle = default;
        // Starting below zero lets a visible piece of zero area or length still count. Staying at
        // -1 means nothing was visible.
        float most = -1;
        foreach (Candidate candidate in Candidates(scene, volume, origin, pickIds))
        {
            int count = 4;
            ReadOnlySpan<Vector4> planes = sides.Slice(
                0,
                count + volume.CopyCuts(sides.Slice(4), candidate.Instance.Unclippable));
            MeshData data = candidate.Mesh.Data;
            bool segment = data.Topology == MeshTopology.Lines;
            // Indices are read in groups of two for lines and three for triangles.
            int size3 = segment ? 2 : 3;

            Vector3[] points = RentScenePoints(candidate, origin);
            try
            {
                for (int s = 0; s < data.Indices.Length; s += size3)
                {
                    for (int i = 0; i < size3; i++)
                    {
                        triangle[i] = points[data.Indices[s + i]];
                    }

                    int retained = Clip(triangle, size3, planes, scratch);
                    if (retained == 0)
                    {
                        continue;
                    }

                    for (int i = 0; i < retained; i++)
                    {
                        pixels[i] = size.PixelOf(Vector4.Transform(new Vector4(triangle[i], 1), screen));
                        min = Vector2.Min(min, pixels[i]);
                        max = Vector2.Max(max, pixels[i]);
                    }

                    float area = SizeOnScreen(pixels.Slice(0, retained), segment);
                    // Strict comparison keeps the first of equally sized pieces.
                    if (area > most)
                    {
                        most = area;
                        middle = Middle(pixels.Slice(0, retained), segment);
                    }
                }
            }
            finally
            {
                ArrayPool<Vector3>.Shared.Return(points, false);
            }
        }

        // The box spans every visible piece of every instance. The middle belongs only to the
        // single largest piece.
        return most < 0 ? null : new ScreenFootprint(min, max, middle);
    }

    /// <summary>
    /// Every instance in <paramref name="pickIds"/> (<see langword="null"/> for all of them) the
    /// volume has something to show of, with the mesh of the level it shows.
    /// </summary>
    private static List<Candidate> Candidates(
        Scene scene,
        ViewVolume volume,
        Point3D origin,
        IReadOnlySet<uint>? pickIds)
    {
        List<Candidate> candidates = new();
        scene.ForEachInstance((instance, worldBounds) =>
        {
            // Instances with pick id 0 or empty world bounds are never candidates.
            if (instance.PickId == 0 || worldBounds.IsEmpty
                || pickIds is not null && !pickIds.Contains(instance.PickId))
            {
                return;
            }

            Bounds3 bounds = SceneSpace.Bounds(worldBounds, origin);
            int level = volume.LevelOf(
                SceneVisibility.EntryOf(instance, bounds),
                instance.Detail,
                0,
                false,
                instance.Unclippable,
                out _);
            // int.MaxValue means the volume draws no level of this instance.
            if (level != int.MaxValue)
            {
                candidates.Add(new Candidate(instance, Scene.MeshAt(instance, level), bounds));
            }
        });
        return candidates;
    }

    /// <summary>
    /// The mesh's points in scene space, transformed by <see cref="SceneSpace.Transform"/>,
    /// rented from <see cref="ArrayPool{T}"/>; the caller returns them.
    /// </summary>
    private static Vector3[] RentScenePoints(Candidate candidate, Point3D origin)
    {
        MeshData data = candidate.Mesh.Data;
        Matrix4x4 world = SceneSpace.Transform(candidate.Instance.Transform, origin);
        // A rented array can be longer than asked, so only the first Positions.Length entries are
        // valid.
        Vector3[] points = ArrayPool<Vector3>.Shared.Rent(data.Positions.Length);
        for (int i = 0; i < data.Positions.Length; i++)
        {
            points[i] = Vector3.Transform(data.Positions[i], world);
        }

        return points;
    }

    /// <summary>
    /// The coverage the footprint is judged by: the area for triangles and the length for
    /// lines, which have no area.
    /// </summary>
    private static float SizeOnScreen(ReadOnlySpan<Vector2> corners, bool segment)
    {
        float area = 0;
        float length = 0;
        for (int i = 0; i < corners.Length; i++)
        {
            Vector2 p = corners[i];
            // Wrapping to the first corner closes the polygon. For triangle (0,0),(4,0),(0,3) the
            // sum is 12, giving area 6.
            Vector2 q = corners[i + 1 < corners.Length ? i + 1 : 0];
            area += p.X * q.Y - q.X * p.Y;
            length += Vector2.Distance(p, q);
        }

        // A two-point segment is walked there and back, so its length is halved: (0,0)-(3,4) gives
        // 10 / 2 = 5.
        return segment ? length / 2 : MathF.Abs(area) / 2;
    }

    /// <summary>
    /// The middle of the footprint: the average of <paramref name="corners"/> for a surface,
    /// half way between the first point and the one farthest from it for a segment.
    /// </summary>
    private static Vector2 Middle(ReadOnlySpan<Vector2> corners, bool segment)
    {
        if (!segment)
        {
            Vector2 area = Vector2.Zero;
            foreach (Vector2 corner in corners)
            {
                area += corner;
            }

            return area / corners.Length;
        }

        // A clipped segment can repeat a point: p inside and q outside gives p, x, x. An average
        // would lean toward x, so the farthest point is used instead.
        Vector2 end = corners[0];
        foreach (Vector2 corner in corners)
        {
            if (Vector2.DistanceSquared(corner, corners[0]) > Vector2.DistanceSquared(end, corners[0]))
            {
                end = corner;
            }
        }

        return (corners[0] + end) / 2;
    }

    /// <summary>
    /// Whether the primitive takes the rectangle under <paramref name="mode"/> (crossing =
    /// its clipped projection overlaps the rectangle, enclosed = all of its clipped vertices
    /// lie in it), against <paramref name="sides"/> and the cuts the instance is not
    /// <see cref="Instance.Unclippable"/> in.
    /// </summary>
    private static bool Takes(
        Candidate candidate,
        in ViewVolume volume,
        Point3D origin,
        ReadOnlySpan<Vector4> sides,
        ReadOnlySpan<Vector4> cuts,
        RectangleMode mode)
    {
        // Bounds wholly inside the volume take the rectangle in either mode without testing
        // primitives.
        if (volume.Encloses(candidate.Bounds, candidate.Instance.Unclippable))
        {
            return true;
        }

        MeshData data = candidate.Mesh.Data;
        Vector3[] points = RentScenePoints(candidate, origin);
        try
        {
            int size = data.Topology == MeshTopology.Lines ? 2 : 3;
            Span<Vector3> triangle = stackalloc Vector3[MaxCorners];
            Span<Vector3> scratch = stackalloc Vector3[MaxCorners];
            bool containsVertex = false;
            for (int s = 0; s < data.Indices.Length; s += size)
            {
                for (int i = 0; i < size; i++)
                {
                    triangle[i] = points[data.Indices[s + i]];
                }

                // Section cuts go first, so parts cut away never count toward crossing or
                // enclosing.
                int retained = Clip(triangle, size, cuts, scratch);
                if (retained == 0)
                {
                    continue;
                }

                if (mode == RectangleMode.Crossing)
                {
                    if (Clip(triangle, retained, sides, scratch) > 0)
                    {
                        return true;
                    }
                }
                else
                {
                    // Records that at least one piece survived the cuts. An instance cut away
                    // entirely is not enclosed.
                    containsVertex = true;
                    for (int i = 0; i < retained; i++)
                    {
                        if (!Inside(triangle[i], sides))
                        {
                            return false;
                        }
                    }
                }
            }

            return mode == RectangleMode.Enclosed && containsVertex;
        }
        finally
        {
            ArrayPool<Vector3>.Shared.Return(points, false);
        }
    }

    /// <summary>
    /// <paramref name="polygon"/> clipped against <paramref name="planes"/>, in place,
    /// returning how many of its points remain.
    /// </summary>
    /// <remarks>
    /// A point on the plane stays.
    /// </remarks>
    private static int Clip(
        Span<Vector3> polygon,
        int count,
        ReadOnlySpan<Vector4> planes,
        Span<Vector3> scratch)
    {
        foreach (Vector4 plane in planes)
        {
            int kept = 0;
            for (int i = 0; i < count; i++)
            {
                Vector3 p = polygon[i];
                Vector3 q = polygon[i + 1 < count ? i + 1 : 0];
                float dp = Distance(plane, p);
                float dq = Distance(plane, q);
                // A point on the plane is kept.
                if (dp >= 0)
                {
                    scratch[kept++] = p;
                }

                // The signs differ here, so dp - dq is never zero. With dp = 2 and dq = -6 the new
                // point lies a quarter of the way from p to q.
                if (dp >= 0 != dq >= 0)
                {
                    scratch[kept++] = Vector3.Lerp(p, q, dp / (dp - dq));
                }
            }

            if (kept == 0)
            {
                return 0;
            }

            // The next plane clips the result of this one.
            scratch.Slice(0, kept).CopyTo(polygon);
            count = kept;
        }

        return count;
    }

    private static bool Inside(Vector3 point, ReadOnlySpan<Vector4> planes)
    {
        foreach (Vector4 plane in planes)
        {
            // A point exactly on a plane counts as inside.
            if (Distance(plane, point) < 0)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>Signed distance of the point from the plane, positive on the kept side.</summary>
    private static float Distance(Vector4 plane, Vector3 point) =>
        plane.X * point.X + plane.Y * point.Y + plane.Z * point.Z + plane.W;
}
