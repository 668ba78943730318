using System.Runtime.InteropServices;
using PrideZa.Common.Renderer.Core;
using Vortice.Direct3D11;
using Vortice.DXGI;
using Vortice.Mathematics;

namespace PrideZa.Common.Renderer.D3D11;

/// <summary>
/// What one view draws of a scene bundle, as instanced draws: the instances its cull shows, sorted by the group
/// (mesh, material, transparency) each is drawn with, one row per instance in a vertex buffer of its own. A row
/// holds the instance's slot, which the vertex shaders look up in the bundle's instance buffer, and the opacity it
/// fades to.
/// </summary>
/// <remarks>
/// Bindings: the bundle's instances at vertex shader resource 0; the rows at vertex buffer slot 1 (the layouts'
/// SLOT and OPACITY elements); a triangle mesh at vertex buffer 0 with its streams from <see cref="Pipelines.StreamSlot"/>;
/// a line mesh's positions and segments at vertex shader resources <see cref="Pipelines.LineMeshSlot"/> and the one
/// after, each segment drawn as six vertices (two triangles) that the line shader places from SV_VertexID.
/// </remarks>
internal sealed class ViewDrawList : IDisposable
{
    private const uint RowStride = 8;
    private const uint InstancesResource = 0;
    private const uint RowSlot = 1;
    private const int NoGroup = -1;

    private readonly List<Batch> _batches = [];
    private InstanceRow[] _rows = new InstanceRow[64];
    private int[] _keys = new int[64];
    private ID3D11Buffer? _buffer;
    private int _capacity;

    /// <summary>Whether some batch is drawn in the transparent pass.</summary>
    public bool HasTransparent { get; private set; }

    /// <summary>Bytes of the row buffer.</summary>
    public long ByteSize => RowStride * (long)_capacity;

    /// <summary>Sorts the visible instances into batches and uploads their rows.</summary>
    public void Build(ID3D11Device device, ID3D11DeviceContext context, SceneGpuState scene, ViewVisibility visibility)
    {
        ReadOnlySpan<VisibleInstance> visible = visibility.Visible.Items;
        if (_rows.Length < visible.Length)
        {
            _rows = new InstanceRow[BufferCapacity.For(visible.Length)];
            _keys = new int[_rows.Length];
        }

        int count = 0;
        foreach (VisibleInstance instance in visible)
        {
            int group = scene.GroupOf(instance.Slot, instance.Level);
            // An instance with no mesh at its level has nothing to draw.
            if (group == NoGroup || scene.MeshOf(group) == null)
            {
                continue;
            }

            // Even keys are opaque and odd ones transparent, so each group's batch of either kind is one run.
            _keys[count] = 2 * group + (scene.IsTransparent(group) ? 1 : 0);
            _rows[count] = new InstanceRow((uint)instance.Slot, (byte)MathF.Round(255 * Math.Clamp(instance.Fade, 0, 1)));
            count++;
        }

        Array.Sort(_keys, _rows, 0, count);
        _batches.Clear();
        HasTransparent = false;
        for (int first = 0; first < count;)
        {
            int end = first + 1;
            while (end < count && _keys[end] == _keys[first])
            {
                end++;
            }

            bool transparent = (_keys[first] & 1) == 1;
            _batches.Add(new Batch(_keys[first] >> 1, transparent, (uint)first, (uint)(end - first)));
            HasTransparent |= transparent;
            first = end;
        }

        if (count == 0)
        {
            return;
        }

        if (count > _capacity)
        {
            _buffer?.Dispose();
            _buffer = null;
            _capacity = 0;
            int capacity = BufferCapacity.For(count);
            _buffer = device.CreateBuffer(new BufferDescription(RowStride * (uint)capacity, BindFlags.VertexBuffer));
            _capacity = capacity;
        }

        // For a buffer the box is in bytes: 10 rows upload 80.
        context.UpdateSubresource((ReadOnlySpan<InstanceRow>)_rows.AsSpan(0, count), _buffer!, 0, 0, 0,
            new Box(0, 0, 0, (int)(RowStride * count), 1, 1));
    }

    /// <summary>
    /// Draws the batches that belong to <paramref name="pass"/>: opaque triangles for the solids, opaque lines for the
    /// lines and their fringes, transparent ones of either kind for the transparent pass, and all of them for picking.
    /// Returns the draw calls made, and the triangles drawn in <paramref name="triangles"/>.
    /// </summary>
    public int Draw(ID3D11DeviceContext context, SceneGpuState scene, Pipelines pipelines, DrawPass pass, out long triangles)
    {
        triangles = 0;
        if (_batches.Count == 0 || _buffer == null || scene.InstancesView == null)
        {
            return 0;
        }

        context.VSSetShaderResource(InstancesResource, scene.InstancesView);
        context.IASetVertexBuffer(RowSlot, _buffer, RowStride);
        int draws = 0;
        foreach (Batch batch in _batches)
        {
            Material material = scene.MaterialOf(batch.Group);
            bool lines = material.Topology == MeshTopology.Lines;
            bool drawn = pass switch
            {
                DrawPass.Solids => !lines && !batch.Transparent,
                DrawPass.Lines or DrawPass.LineFringes => lines && !batch.Transparent,
                DrawPass.Transparent => batch.Transparent,
                _ => true
            };
            D3D11Mesh mesh = scene.MeshOf(batch.Group);
            // A mesh without buffers waits for the upload after a lost device.
            if (!drawn || (lines ? mesh.LinePositions == null : mesh.VertexBuffer == null))
            {
                continue;
            }

            pipelines.Bind(context, material, pass);
            if (lines)
            {
                context.VSSetShaderResource(Pipelines.LineMeshSlot, mesh.LinePositions!);
                context.VSSetShaderResource(Pipelines.LineMeshSlot + 1, mesh.LineSegments!);
                uint segments = mesh.IndexCount / 2;
                context.DrawInstanced(6 * segments, batch.Count, 0, batch.First);
                triangles += 2L * segments * batch.Count;
            }
            else
            {
                context.IASetVertexBuffer(0, mesh.VertexBuffer!, D3D11Mesh.VertexStride);
                context.IASetIndexBuffer(mesh.IndexBuffer, Format.R32_UInt, 0);
                for (int i = 0; i < material.Streams.Count; i++)
                {
                    (ID3D11Buffer buffer, uint stride) = mesh.StreamBuffer(material.Streams[i].Semantic);
                    context.IASetVertexBuffer(Pipelines.StreamSlot + (uint)i, buffer, stride);
                }

                context.DrawIndexedInstanced(mesh.IndexCount, batch.Count, 0, 0, batch.First);
                triangles += mesh.IndexCount / 3 * (long)batch.Count;
            }

            draws++;
        }

        return draws;
    }

    /// <summary>Frees the row buffer, for a device being replaced; the next Build makes it again.</summary>
    public void ReleaseGpuResources()
    {
        _buffer?.Dispose();
        _buffer = null;
        _capacity = 0;
        _batches.Clear();
        HasTransparent = false;
    }

    public void Dispose()
    {
        ReleaseGpuResources();
    }

    /// <summary>The row layout: SLOT as R32_UInt at byte 0, OPACITY as R8_UNorm at byte 4, padded to 8.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    private readonly record struct InstanceRow(uint Slot, byte Opacity);

    /// <summary>Instances <see cref="First"/> to First + Count of the rows, all drawn with one group.</summary>
    private readonly record struct Batch(int Group, bool Transparent, uint First, uint Count);
}
