/*
 * Holds geometry on the CPU as either indexed triangles or bare line segments. Triangles carry one
 * normal per vertex and may carry named extra streams. Every count and index is checked on
 * construction, so readers of the spans need not check them again. The public constructors build
 * triangles, while Lines goes through a private constructor that leaves normals and streams empty.
 * Both paths store the arrays as given, record the topology and take the bounds from the
 * positions.
 */
using System.Numerics;

namespace PrideZa.Common.Renderer.Core;

/// <summary>Geometry held on the CPU until committed.</summary>
public sealed class MeshData
{
    private readonly Vector3[] _positions;
    private readonly Vector3[] _normals;
    private readonly uint[] _indices;

    public MeshData(Vector3[] positions, Vector3[] normals, uint[] indices)
        : this(positions, normals, indices, []) { }

    public MeshData(Vector3[] positions, Vector3[] normals, uint[] indices,
        IReadOnlyList<VertexStream> streams)
    {
        ArgumentNullException.ThrowIfNull(positions);
        ArgumentNullException.ThrowIfNull(normals);
        ArgumentNullException.ThrowIfNull(indices);
        ArgumentNullException.ThrowIfNull(streams);

        // Each vertex needs exactly one normal, so 4 positions with 3 normals throws.
        if (normals.Length != positions.Length)
            throw new ArgumentException($"Expected {positions.Length} normals, got {normals.Length}.", nameof(normals));

        // Triangles take indices in threes, each below the vertex count. With 3 vertices, [0,1,2]
        // passes, while [0,1] or [0,1,3] throws.
        ThrowIfNotWhole(indices, perPrimitive: 3, vertexCount: positions.Length, nameof(indices));
        foreach (var stream in streams)
            if (stream.Count != positions.Length)
                throw new ArgumentException(
                    $"Stream {stream.Semantic} has {stream.Count} values for {positions.Length} vertices.", nameof(streams));
        // Runs after the length checks, so a stream of the wrong length is reported before a
        // repeated name.
        StreamNames.ThrowIfNamedTwice(streams, static stream => stream.Semantic, nameof(streams));

        Topology = MeshTopology.Triangles;
        _positions = positions;
        _normals = normals;
        _indices = indices;
        Streams = [.. streams];
        Bounds = Bounds3.FromPoints(positions);
    }

    /// <summary>Line segments: pairs of vertices, without normals or streams.</summary>
    public static MeshData Lines(Vector3[] positions, uint[] segments)
    {
        ArgumentNullException.ThrowIfNull(positions);
        ArgumentNullException.ThrowIfNull(segments);
        ThrowIfNotWhole(segments, perPrimitive: 2, vertexCount: positions.Length, nameof(segments));
        return new(positions, segments);
    }

    private MeshData(Vector3[] positions, uint[] segments)
    {
        Topology = MeshTopology.Lines;
        _positions = positions;
        _normals = [];
        _indices = segments;
        Streams = [];
        Bounds = Bounds3.FromPoints(positions);
    }

    public MeshTopology Topology { get; }
    public ReadOnlySpan<Vector3> Positions => _positions;
    public ReadOnlySpan<Vector3> Normals => _normals;
    public ReadOnlySpan<uint> Indices => _indices;
    public IReadOnlyList<VertexStream> Streams { get; }
    public Bounds3 Bounds { get; }

    /// <summary>
    /// The division is exact, because construction required a whole multiple of the primitive size.
    /// </summary>
    public int TriangleCount => Topology == MeshTopology.Triangles ? Indices.Length / 3 : 0;
    public int SegmentCount => Topology == MeshTopology.Lines ? Indices.Length / 2 : 0;

    /// <summary>The stream whose semantic matches <paramref name="semantic"/>; null when the mesh has none.</summary>
    public VertexStream? FindStream(string semantic)
    {
        // Returns the first stream that StreamNames.Match accepts.
        for (var index = 0; index < Streams.Count; ++index)
            if (StreamNames.Match(Streams[index].Semantic, semantic))
                return Streams[index];
        return null;
    }

    private static void ThrowIfNotWhole(uint[] indices, int perPrimitive, int vertexCount, string parameterName)
    {
        if (indices.Length % perPrimitive != 0)
            throw new ArgumentException(
                $"Index count {indices.Length} is not a multiple of {perPrimitive}.", parameterName);
        // The indices are unsigned, so only the upper bound needs a check; an empty array passes
        // both checks.
        foreach (var index in indices)
            if (index >= vertexCount)
                throw new ArgumentException($"Index {index} is out of range for {vertexCount} vertices.", parameterName);
    }
}
