/*
 * Holds one mesh's geometry in Direct3D 11 buffers built from the core mesh data. The constructor
 * only validates the data and works out sizes; GPU resources exist only after Upload. Upload first
 * frees earlier resources through ReleaseBuffers, so it can be called again. Triangle meshes get
 * an interleaved position-and-normal vertex buffer, a 32-bit index buffer and one vertex buffer
 * per extra stream. Line meshes instead get two structured buffers for shaders to read. When the
 * base class reports release, OnReleased hands the mesh back to the engine.
 */
using System;
using System.Linq;
using System.Numerics;
using System.Threading;
using Vortice.Direct3D;
using Vortice.Direct3D11;
using Vortice.DXGI;
using MeshKey = PrideZa.Common.Renderer.Core.MeshKey;
using RendererMesh = PrideZa.Common.Renderer.Core.Mesh;
using RendererMeshData = PrideZa.Common.Renderer.Core.MeshData;
using RendererMeshLease = PrideZa.Common.Renderer.Core.MeshLease;
using RendererMeshTopology = PrideZa.Common.Renderer.Core.MeshTopology;

namespace PrideZa.Common.Renderer.D3D11;

internal sealed class D3D11Mesh : RendererMesh
{
    /// <summary>Per-vertex layout of triangle meshes: position + normal.</summary>
    public const uint VertexStride = 24;

    /// <summary>One position per line vertex, as a shader resource buffer.</summary>
    private const uint LinePositionStride = 12;

    /// <summary>One segment: two indices into the position buffer.</summary>
    private const uint SegmentStride = 8;
    private readonly D3D11Engine _engine;
    private readonly ID3D11Buffer[] _streamBuffers;
    private ID3D11Buffer? _vertexBuffer;
    private ID3D11Buffer? _indexBuffer;

    private ID3D11ShaderResourceView? _linePositions;
    private ID3D11ShaderResourceView? _lineSegments;

    public D3D11Mesh(D3D11Engine owner, RendererMeshData data, MeshKey? key)
        : base(data, owner)
    {
        // Only emptiness is checked here; Upload also indexes Normals once per position, so a
        // triangle mesh needs at least as many normals as positions.
        if (data.Positions.Length == 0 || data.Indices.Length == 0)
        {
            throw new ArgumentException("A mesh needs at least one triangle or segment.", nameof(data));
        }

        _engine = owner;
        Key = key;

        IndexCount = (uint)data.Indices.Length;
        // Worked from the data alone, so it is known before any upload: 100 triangle vertices, 300
        // indices and no streams give 24*100 + 4*300 = 3600 bytes, while lines count 12 bytes per
        // position.
        ByteSize = (long)(data.Topology is RendererMeshTopology.Lines ? LinePositionStride : VertexStride) * data.Positions.Length
                 + 4L * data.Indices.Length
                 + data.Streams.Sum(stream => (long)stream.Bytes.Length);
        // Entries stay null until a triangle upload fills them.
        _streamBuffers = new ID3D11Buffer[data.Streams.Count];
    }

    public MeshKey? Key { get; }

    public ID3D11Buffer? VertexBuffer => _vertexBuffer;
    public ID3D11Buffer? IndexBuffer => _indexBuffer;

    /// <summary>The number of indices, 32-bit.</summary>
    public uint IndexCount { get; }

    /// <summary>The positions as a buffer for fetching with <c>SV_VertexID</c>, when the mesh contains lines.</summary>
    public ID3D11ShaderResourceView? LinePositions => _linePositions;

    /// <summary>The indices of the mesh's segments, when the mesh contains lines rather than triangles.</summary>
    public ID3D11ShaderResourceView? LineSegments => _lineSegments;

    public long ByteSize { get; }

    /// <summary>The mesh's own data for the named attribute, and the bytes that one vertex of it takes.</summary>
    public (ID3D11Buffer Buffer, uint Stride) StreamBuffer(string semantic)
    {
        // Linear search where the first stream with a matching semantic wins; for a line mesh, or
        // before Upload, the returned buffer is null.
        for (var index = 0; index < Data.Streams.Count; index++)
        {
            if (Data.Streams[index].Semantic == semantic)
            {
                return (_streamBuffers[index], StreamFormats.Stride(Data.Streams[index].Format));
            }
        }

        throw new InvalidOperationException($"The mesh has no stream {semantic}.");
    }

    public RendererMeshLease Lease() => TryLease();

    public void Upload(ID3D11Device device)
    {
        // Without this, calling Upload again would drop references to the previous buffers without
        // disposing them.
        ReleaseBuffers();

        if (Data.Topology == RendererMeshTopology.Lines)
        {
            UploadLines(device);
            return;
        }

        var vertices = new Vertex[Data.Positions.Length];
        for (var i = 0; i < vertices.Length; i++)
        {
            vertices[i] = new Vertex(Data.Positions[i], Data.Normals[i]);
        }

        // The byte width is 24 per vertex, matching the two Vector3 fields of Vertex.
        _vertexBuffer = device.CreateBuffer(
            vertices,
            new BufferDescription((uint)(VertexStride * vertices.Length), BindFlags.VertexBuffer, ResourceUsage.Immutable));

        // Four bytes per index, since indices are 32-bit.
        _indexBuffer = device.CreateBuffer(
            Data.Indices,
            new BufferDescription(IndexCount * 4, BindFlags.IndexBuffer, ResourceUsage.Immutable));

        for (var index = 0; index < _streamBuffers.Length; index++)
        {
            var bytes = Data.Streams[index].Bytes;
            _streamBuffers[index] = device.CreateBuffer(
                bytes,
                new BufferDescription((uint)bytes.Length, BindFlags.VertexBuffer, ResourceUsage.Immutable));
        }
    }

    public void ReleaseBuffers()
    {
        // Each exchange takes the field and nulls it in one step, so two racing calls cannot
        // dispose the same resource twice.
        Interlocked.Exchange(ref _linePositions, null)?.Dispose();
        Interlocked.Exchange(ref _lineSegments, null)?.Dispose();
        Interlocked.Exchange(ref _vertexBuffer, null)?.Dispose();
        Interlocked.Exchange(ref _indexBuffer, null)?.Dispose();
        for (var index = 0; index < _streamBuffers.Length; index++)
        {
            // The null-forgiving operator is needed because the array's element type is declared
            // non-nullable.
            Interlocked.Exchange(ref _streamBuffers[index], null!)?.Dispose();
        }
    }

    protected override void OnReleased()
    {
        _engine.Release(this);
    }

    private void UploadLines(ID3D11Device device)
    {
        var vertexCount = (uint)Data.Positions.Length;
        // The view holds its own reference to the buffer, so disposing this local buffer after
        // creating the view leaves the view usable.
        using (var positions = device.CreateBuffer(
            Data.Positions,
            new BufferDescription(LinePositionStride * vertexCount, BindFlags.ShaderResource, ResourceUsage.Immutable, CpuAccessFlags.None, ResourceOptionFlags.BufferStructured, LinePositionStride)))
        {
            // Structured buffers take Format.Unknown; the view covers elements 0 to vertexCount,
            // one 12-byte position each.
            _linePositions = device.CreateShaderResourceView(positions, new ShaderResourceViewDescription(positions, Format.Unknown, 0, vertexCount));
        }

        // Each segment is two 32-bit indices, 8 bytes; with a SegmentCount of 3 the buffer is 24
        // bytes and reads six indices from Data.Indices.
        var segmentCount = (uint)Data.SegmentCount;
        var indices = device.CreateBuffer(
            Data.Indices,
            new BufferDescription(SegmentStride * segmentCount, BindFlags.ShaderResource, ResourceUsage.Immutable, CpuAccessFlags.None, ResourceOptionFlags.BufferStructured, SegmentStride));
        // The finally block drops the local buffer reference even if creating the view throws.
        try
        {
            _lineSegments = device.CreateShaderResourceView(indices, new ShaderResourceViewDescription(indices, Format.Unknown, 0, segmentCount));
        }
        finally
        {
            indices.Dispose();
        }
    }

    /// <summary>
    /// Two Vector3 fields of 12 bytes each give the 24-byte VertexStride.
    /// </summary>
    private readonly record struct Vertex(Vector3 Position, Vector3 Normal);
}
