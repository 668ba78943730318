/*
 * Converts a solid into display buffers. It first computes face normals and corner angles, then
 * builds a vertex-to-corner adjacency in compressed rows. Each corner then gets an angle-weighted
 * normal from the nearby faces within the crease angle. Corners that share a source vertex and an
 * identical normal are welded into one output vertex. Output positions are shifted by origin and
 * narrowed to float. FeatureEdges reuses the same adjacency and the per-corner output indices to
 * emit line segments. Scratch arrays come from the shared pool, may be longer than requested and
 * are returned in the finally block, so only prefixes are read and results are copied out.
 */
using System.Buffers;
using System.Numerics;
using G = PrideZa.Geometry;

namespace PrideZa.Common.MeshGeometry;

/// <summary>Turns a solid into shaded triangles, crease-aware vertex normals and feature edges.</summary>
internal static class TriangleMeshBuilder
{
    public static TriangleMesh Build(Solid solid, G.Point3D origin, double creaseAngle)
    {
        // The negated comparisons also reject NaN.
        if (!(creaseAngle >= 0) || !(creaseAngle <= Math.PI))
        {
            throw new ArgumentOutOfRangeException(nameof(creaseAngle), "The crease angle must lie between 0 and pi.");
        }
        IReadOnlyList<G.Point3D> positions = solid.Positions;
        IReadOnlyList<int> indices = solid.Indices;
        int triangleCount = solid.TriangleCount;
        int cornerCount = indices.Count;
        int vertexCount = positions.Count;
        // Two faces are smoothed together when the dot product of their normals is at least this
        // value. A crease angle of π/6 gives about 0.866, that is, faces within 30° of each other.
        // A crease angle of π gives -1, which admits every face.
        double threshold = Math.Cos(creaseAngle);

        // Per-triangle normal and per-corner angle.
        G.Vector3D[] faceNormals = ArrayPool<G.Vector3D>.Shared.Rent(triangleCount);
        double[] angles = ArrayPool<double>.Shared.Rent(cornerCount);
        // Corners at every vertex, in CSR form.
        int[] cornerStart = ArrayPool<int>.Shared.Rent(vertexCount + 1);
        int[] corners = ArrayPool<int>.Shared.Rent(cornerCount);
        int[] insertAt = ArrayPool<int>.Shared.Rent(vertexCount);
        // Welded output vertices: one per distinct (position, normal) point.
        int[] headFor = ArrayPool<int>.Shared.Rent(vertexCount);
        int[] nextIn = ArrayPool<int>.Shared.Rent(cornerCount);
        G.Vector3D[] normalOf = ArrayPool<G.Vector3D>.Shared.Rent(cornerCount);
        Vector3[] outPositions = ArrayPool<Vector3>.Shared.Rent(cornerCount);
        Vector3[] outNormals = ArrayPool<Vector3>.Shared.Rent(cornerCount);
        try
        {
            for (int triangle = 0; triangle < triangleCount; triangle++)
            {
                G.Point3D a = positions[indices[3 * triangle]];
                G.Point3D b = positions[indices[3 * triangle + 1]];
                G.Point3D c = positions[indices[3 * triangle + 2]];
                G.Vector3D cross = (b - a) * (c - a);
                double length = cross.Magnitude;
                // A degenerate triangle gets a zero normal, which later tests use to leave it out
                // of averaging and crease comparisons.
                faceNormals[triangle] = length > 0 ? cross * (1 / length) : default;
                angles[3 * triangle] = Angle(b - a, c - a);
                angles[3 * triangle + 1] = Angle(c - b, a - b);
                angles[3 * triangle + 2] = Angle(a - c, b - c);
            }

            // Pooled arrays can hold old data, so the counts are cleared first. Counting into slot
            // vertex + 1 lets the prefix sum below turn the counts into start offsets.
            Array.Clear(cornerStart, 0, vertexCount + 1);
            for (int corner = 0; corner < cornerCount; corner++)
            {
                cornerStart[indices[corner] + 1]++;
            }
            // For example, if vertex 0 has three corners and vertex 1 has two, cornerStart becomes
            // [0, 3, 5], and vertex v's corners occupy cornerStart[v] up to cornerStart[v + 1].
            for (int vertex = 0; vertex < vertexCount; vertex++)
            {
                cornerStart[vertex + 1] += cornerStart[vertex];
            }
            // insertAt is a per-vertex write cursor, so filling leaves cornerStart untouched for
            // later range scans.
            Array.Copy(cornerStart, insertAt, vertexCount);
            for (int corner = 0; corner < cornerCount; corner++)
            {
                corners[insertAt[indices[corner]]++] = corner;
            }

            // headFor[v] is the newest output vertex made for source vertex v, or -1 when there is
            // none. nextIn chains the older ones.
            Array.Fill(headFor, -1, 0, vertexCount);
            int outputCount = 0;
            uint[] renderIndices = new uint[cornerCount];
            for (int corner = 0; corner < cornerCount; corner++)
            {
                int vertex = indices[corner];
                G.Vector3D faceNormal = faceNormals[corner / 3];
                // The shading normal averages, weighted by corner angle, the faces around the vertex within the crease angle.
                G.Vector3D sum = default;
                for (int other = cornerStart[vertex]; other < cornerStart[vertex + 1]; other++)
                {
                    G.Vector3D normal = faceNormals[corners[other] / 3];
                    // Each neighbour is weighted by its corner angle, so thin sliver triangles
                    // around a vertex pull the normal less than wide ones.
                    if (normal.MagnitudeSquared > 0 && (faceNormal | normal) >= threshold)
                    {
                        sum += normal * angles[corners[other]];
                    }
                }
                // If nothing qualifies, the corner falls back to its own face normal, or to +Z
                // when its face is degenerate as well.
                G.Vector3D normalized = sum.Magnitude > 0 ? sum.Normalize : (faceNormal.MagnitudeSquared > 0 ? faceNormal : new G.Vector3D(0, 0, 1));
                bool matched = false;
                int render = headFor[vertex];
                while (render >= 0)
                {
                    // Exact equality works for welding: corners at one vertex that admit the same
                    // faces add the same terms in the same order, so they get bit-identical
                    // normals.
                    if (normalOf[render] == normalized)
                    {
                        matched = true;
                        break;
                    }
                    render = nextIn[render];
                }
                if (!matched)
                {
                    render = outputCount++;
                    nextIn[render] = headFor[vertex];
                    headFor[vertex] = render;
                    // The origin is subtracted in double before narrowing to float, so large
                    // coordinates keep their precision near the chosen origin.
                    G.Point3D shifted = positions[vertex];
                    outPositions[render] = new Vector3((float)(shifted.X - origin.X), (float)(shifted.Y - origin.Y), (float)(shifted.Z - origin.Z));
                    outNormals[render] = new Vector3((float)normalized.DirectionX, (float)normalized.DirectionY, (float)normalized.DirectionZ);
                    normalOf[render] = normalized;
                }
                renderIndices[corner] = (uint)render;
            }

            uint[] partIds = solid.PartIds.ToArray();
            uint[] edgeIndices = FeatureEdges(indices, faceNormals, cornerStart, corners, threshold, renderIndices);
            // Only the first outputCount entries are valid, and the pooled arrays go back to the
            // pool, so the prefixes are copied.
            return new TriangleMesh([.. outPositions.AsSpan(0, outputCount)], [.. outNormals.AsSpan(0, outputCount)], renderIndices, partIds, edgeIndices);
        }
        finally
        {
            ArrayPool<G.Vector3D>.Shared.Return(faceNormals);
            ArrayPool<double>.Shared.Return(angles);
            ArrayPool<int>.Shared.Return(cornerStart);
            ArrayPool<int>.Shared.Return(corners);
            ArrayPool<int>.Shared.Return(insertAt);
            ArrayPool<int>.Shared.Return(headFor);
            ArrayPool<int>.Shared.Return(nextIn);
            ArrayPool<G.Vector3D>.Shared.Return(normalOf);
            ArrayPool<Vector3>.Shared.Return(outPositions);
            ArrayPool<Vector3>.Shared.Return(outNormals);
        }
    }

    /// <summary>
    /// Feature edges, one per undirected edge, where the two faces bend past the crease angle or
    /// the edge is not shared by exactly two triangles.
    /// </summary>
    private static uint[] FeatureEdges(IReadOnlyList<int> indices, G.Vector3D[] faceNormals, int[] cornerStart, int[] corners, double cosine, uint[] outIndices)
    {
        int cornerCount = indices.Count;
        // Each corner contributes at most one segment of two indices, so twice the corner count is
        // enough.
        uint[] segments = ArrayPool<uint>.Shared.Rent(2 * cornerCount);
        try
        {
            int written = 0;

            for (int corner = 0; corner < cornerCount; corner++)
            {
                int from = indices[corner];
                int to = indices[Next(corner)];
                EdgeCorners edge = new();
                edge.Scan(indices, cornerStart, corners, from, to);
                // A degenerate edge from a vertex to itself would be found twice by the reverse
                // scan, doubling its count.
                if (from != to)
                {
                    edge.Scan(indices, cornerStart, corners, to, from);
                }
                // Only the lowest-numbered corner along an undirected edge emits it, so each edge
                // is written once.
                if (edge.First != corner)
                {
                    continue;
                }
                G.Vector3D normalA = faceNormals[corner / 3];
                // An edge with one triangle, or three or more, is always a feature. A shared edge
                // is a feature only when both faces are non-degenerate and bend past the crease
                // angle.
                bool feature =
                    edge.Count != 2 ||
                    (normalA.MagnitudeSquared > 0 && faceNormals[edge.Second / 3].MagnitudeSquared > 0 && (normalA | faceNormals[edge.Second / 3]) < cosine);
                if (feature)
                {
                    // Output indices are used so that segment endpoints refer to the welded
                    // vertices in the returned mesh.
                    segments[written++] = outIndices[corner];
                    segments[written++] = outIndices[Next(corner)];
                }
            }
            Span<uint> trimmed = segments.AsSpan(0, written);
            return trimmed.ToArray();
        }
        finally
        {
            ArrayPool<uint>.Shared.Return(segments);
        }
    }

    /// <summary>
    /// Steps to the next corner of the same triangle and wraps within it. Corner 5 maps to 3, and
    /// corner 3 maps to 4.
    /// </summary>
    private static int Next(int corner) => 3 * (corner / 3) + (corner + 1) % 3;

    /// <summary>
    /// The corners whose edge runs along one undirected edge, counted, with the two lowest kept.
    /// </summary>
    private struct EdgeCorners
    {
        public int First;
        public int Second;
        public int Count;

        public EdgeCorners()
        {
            Count = 0;
            // Starting at int.MaxValue lets the first matching corner become First through the
            // ordinary comparison.
            First = int.MaxValue;
            Second = int.MaxValue;
        }

        /// <summary>
        /// Collects the corners in <paramref name="from"/> that lead to <paramref name="to"/>.
        /// </summary>
        public void Scan(IReadOnlyList<int> indices, int[] cornerStart, int[] corners, int from, int to)
        {
            for (int inIndex = cornerStart[from]; inIndex < cornerStart[from + 1]; inIndex++)
            {
                int corner = corners[inIndex];
                // A corner at from whose following corner is to runs along the edge from → to. The
                // two lowest such indices are kept in order: seeing 7 and then 2 leaves First = 2
                // and Second = 7.
                if (indices[TriangleMeshBuilder.Next(corner)] == to)
                {
                    Count++;
                    if (corner < First)
                    {
                        Second = First;
                        First = corner;
                    }
                    else if (corner < Second)
                    {
                        Second = corner;
                    }
                }
            }
        }
    }

    private static double Angle(G.Vector3D a, G.Vector3D b)
    {
        // atan2 of the cross product's length and the dot product gives the angle between 0 and π.
        // When either vector is zero, Atan2(0, 0) returns 0, so a degenerate corner carries no
        // weight.
        return Math.Atan2((a * b).Magnitude, a | b);
    }
}
