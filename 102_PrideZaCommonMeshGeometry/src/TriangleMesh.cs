using System.Numerics;

namespace PrideZa.Common.MeshGeometry;

/// <summary>
/// A shaded, CPU-side triangle surface ready for display, with its feature edges as line pairs.
/// </summary>
public sealed class TriangleMesh
{
    internal TriangleMesh(Vector3[] positions, Vector3[] normals, uint[] indices, uint[] partIds, uint[] edgeIndices)
    {
        Positions = positions;
        Normals = normals;
        Indices = indices;
        PartIds = partIds;
        EdgeIndices = edgeIndices;
    }

    /// <summary>
    /// These are float positions relative to the mesh origin, with one vertex per distinct normal
    /// at a point.
    /// </summary>
    public Vector3[] Positions { get; }

    public Vector3[] Normals { get; }

    /// <summary>
    /// Three indices per triangle, into Positions and Normals.
    /// </summary>
    public uint[] Indices { get; }

    public uint[] PartIds { get; }

    /// <summary>Pairs of indices, one pair per feature-edge segment.</summary>
    public uint[] EdgeIndices { get; }

    public int TriangleCount => PartIds.Length;
}
