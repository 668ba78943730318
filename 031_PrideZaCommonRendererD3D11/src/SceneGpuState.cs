using System;
using System.Buffers;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Runtime.InteropServices;
using PrideZa.Common.Renderer.Core;
using PrideZa.Geometry;
using Vortice.Direct3D11;
using Vortice.Mathematics;
using Buffer = Vortice.Direct3D11.ID3D11Buffer;
using Device = Vortice.Direct3D11.ID3D11Device;
using DeviceContext = Vortice.Direct3D11.ID3D11DeviceContext;
using Format = Vortice.DXGI.Format;

namespace PrideZa.Common.Renderer.D3D11;

/// <summary>
/// Keeps one structured instance buffer indexed by slot and reference-counts the groups each slot
/// joins. A group is freed when its last member leaves.
/// </summary>
internal sealed class SceneGpuState : IDisposable
{
	/// <summary>
	/// 64 bytes of Matrix4x4, 16 of Vector4 and 4 of uint. It must match InstanceData's layout and
	/// the stride the shader reads.
	/// </summary>
	public const uint InstanceStride = 84u;

	private const int NoGroup = -1;

	/// <summary>One mesh/material pair with its number of members.</summary>
	private struct MeshGroup
	{
		public Material Material;
		public D3D11Mesh? Mesh;
		public bool Transparent;
		public int Count;
	}

	private sealed class ChainGroups(DetailChain chain,
		Material material, bool transparent, int[] groups)
	{
		public DetailChain Chain { get; } = chain;
		public Material Material { get; } = material;
		public bool Transparent { get; } = transparent;
		public int[] Groups { get; } = groups;
		public int Users { get; set; }
	}

	/// <summary>
	/// The record <see cref="SceneSpace.Transform"/> returns, as the GPU reads it:
	/// 84 bytes, one <see cref="InstanceStride"/> per instance.
	/// </summary>
	private readonly record struct InstanceData(Matrix4x4 ToScene, Vector4 Color, uint Flags)
	{
		private const uint Unclippable = 1u << 0;

		public static InstanceData From(Instance instance, Point3D origin) => new(
			SceneSpace.Transform(instance.Transform, origin),
			instance.Color,
			instance.Unclippable ? Unclippable : 0u);
	}

	private SceneGpuState(SceneVisibility visibility) => Visibility = visibility;

	public SceneLabels Labels { get; } = new();
	public SceneVisibility Visibility { get; }

	/// <summary>Null when nothing moved or recoloured this scene (query <see cref="SceneLabels.Apply"/>).</summary>
	public CategoryMask? ChangedLabels { get; private set; }

	private Buffer? _instances;

	public ID3D11ShaderResourceView? InstancesView { get; private set; }

	public int GroupCount => _groupCount;

	public IReadOnlyList<int> ChangedSlots => _changedSlots;

	/// <summary>
	/// Whether the last apply rebuilt the instances from a new visibility origin
	/// rather than writing through it. The geometry compiler needs to know: instances
	/// added after an origin shift are written through the current one, so the final
	/// reconciliation alone cannot correct them.
	/// </summary>
	public bool OriginChanged { get; private set; }

	/// <summary>Bytes the instance buffer holds.</summary>
	public long ByteSize => InstanceStride * (long)_instanceCapacity;

	/// <summary>Slots the last change stream touched. Cleared by the next Apply.</summary>
	private readonly List<int> _changedSlots = new();

	/// <summary>Groups by material, mesh and transparency. MeshGroup[i] describes group i.</summary>
	private SceneGpuState.MeshGroup[] _groups = Array.Empty<MeshGroup>();

	/// <summary>On a load, Groups are dense over 0..GroupCount; an edit leaves the vacated indices on the free list.</summary>
	private int _groupCount;

	/// <summary>The group of each slot's own mesh, or <see cref="NoGroup"/>.</summary>
	private int[] _slotGroup = Array.Empty<int>();

	private readonly Dictionary<(Material Material, D3D11Mesh? Mesh, bool Transparent), int> _groupOf = new();

	/// <summary>The groups of each detail chain, shared by every slot that uses it with the same material.</summary>
	private readonly Dictionary<(DetailChain, Material, bool), ChainGroups> _groupsOfChain = new();

	/// <summary>
	/// How many live groups carry a material -- only for <see cref="Uses"/>.
	/// </summary>
	private readonly Dictionary<Material, int> _groupsOfMaterial = new();

	private readonly Stack<int> _freeGroups = new();
	private SceneGpuState.ChainGroups?[] _slotChain = Array.Empty<ChainGroups?>();
	private int _instanceCapacity;

	public static SceneGpuState Build(Device device, SceneChanges sceneChanges)
	{
		var changes = sceneChanges.Instances;
		var state = new SceneGpuState(SceneVisibility.Build(changes));
		state.Labels.Apply(sceneChanges.Labels);
		// Sized from the highest slot plus one, so sparse slots leave gaps in the buffer.
		int capacity = BufferCapacity.For(SlotCount(changes));
		// Rent may return a longer array holding stale rows, so only the first capacity entries
		// are used.
		var data = ArrayPool<InstanceData>.Shared.Rent(capacity);
		try
		{
			data.AsSpan(0, capacity).Clear(); // cells no change fills stay Hidden
			foreach (var change in changes)
			{
				state.Track(change);
				if (change.Instance is { } instance)
					data[change.Slot] = InstanceData.From(instance, state.Visibility.Origin);
			}
			state.CreateInstanceBuffer(device, data.AsSpan(0, capacity));
			return state;
		}
		catch
		{
			// Releases any buffer already created before the exception propagates. The rented
			// array is returned in the finally block either way.
			state.Dispose();
			throw;
		}
		finally
		{
			ArrayPool<InstanceData>.Shared.Return(data);
		}
	}

	public void Apply(Device device, DeviceContext context, SceneChanges sceneChanges)
	{
		ChangedLabels = Labels.Apply(sceneChanges.Labels); // an empty stream says nothing

		var changes = sceneChanges.Instances;

		// Slots the stream leaves untouched keep what they are.
		_changedSlots.Clear();

		// Remembered to tell whether the stream moved the origin.
		var origin = Visibility.Origin;
		// The buffer only grows. A stream that touches only low slots never shrinks it.
		int capacity = SlotCount(changes);
		if (capacity > _instanceCapacity) GrowInstanceBuffer(device, context, BufferCapacity.For(capacity));

		// Rows are staged in a scratch array and uploaded in runs of consecutive slots.
		var data = ArrayPool<InstanceData>.Shared.Rent(changes.Count);
		try
		{
			int blockStart = 0;
			int blockLength = 0;
			foreach (var change in changes)
			{
				Track(change);
				Visibility.Apply(change);
				_changedSlots.Add(change.Slot);
				// A removal still counts as a changed slot but uploads no row. The next row's slot
				// then breaks the run.
				if (change.Instance is not { } row) continue;
				// Consecutive slots go up in one upload; a gap flushes the run.
				if (blockLength > 0 && change.Slot != blockStart + blockLength)
				{
					Upload(context, blockStart, data.AsSpan(0, blockLength));
					blockLength = 0;
				}
				if (blockLength == 0) blockStart = change.Slot;
				// Uses the origin as it stands after this change. Rows staged before a mid-stream
				// move keep the older origin, which OriginChanged reports.
				data[blockLength++] = InstanceData.From(row, Visibility.Origin);
			}
			OriginChanged = Visibility.Origin != origin;
			// Flushes the last run. Upload ignores an empty run.
			Upload(context, blockStart, data.AsSpan(0, blockLength));
		}
		finally
		{
			ArrayPool<InstanceData>.Shared.Return(data);
		}
	}

	private static int SlotCount(IReadOnlyList<SceneChange> changes)
	{
		int count = 0;
		foreach (var change in changes) count = Math.Max(count, change.Slot + 1);
		return count;
	}

	private void Track(SceneChange change)
	{
		int slot = change.Slot;
		// Both per-slot arrays grow together. New group entries are set to NoGroup, and new chain
		// entries stay null.
		if (slot >= _slotGroup.Length)
		{
			int oldLength = _slotGroup.Length;
			int grown = BufferCapacity.For(slot + 1);
			Array.Resize(ref _slotGroup, grown);
			Array.Resize(ref _slotChain, grown);
			_slotGroup.AsSpan(oldLength).Fill(-1);
		}

		int previousGroup = _slotGroup[slot];
		var previousChain = _slotChain[slot];
		// The new groups are joined before the old ones are left. A slot that keeps its group
		// never drops the count to zero, so the group is not freed and then rebuilt.
		_slotGroup[slot] = change.Instance is { } instance
			? Join(GroupOf(instance.Material, (D3D11Mesh?)instance.Mesh, instance.Transparent))
			: NoGroup;
		_slotChain[slot] = change.Instance is { Detail: { } chain } owner
			? Join(chain, owner.Material, owner.Transparent)
			: null;

		if (previousGroup != NoGroup) Leave(previousGroup);
		if (previousChain is not null) Leave(previousChain);
	}

	private int Join(int group)
	{
		_groups[group].Count++;
		return group;
	}

	/// <summary>The last leave frees the group; its next instance may run a different mesh.</summary>
	private void Leave(int group)
	{
		if (--_groups[group].Count is not 0) return;
		var material = _groups[group].Material;
		_groupOf.Remove((material, _groups[group].Mesh!, _groups[group].Transparent));
		// The per-material count is removed at zero, so Uses turns false once no live group
		// carries the material.
		if (--CollectionsMarshal.GetValueRefOrNullRef(_groupsOfMaterial, material) is 0)
			_groupsOfMaterial.Remove(material);
		// Cleared so the free entry keeps no mesh or material alive.
		_groups[group] = default;
		_freeGroups.Push(group);
	}

	/// <summary>The groups of a detail chain, shared by its users; the last user frees them.</summary>
	private ChainGroups Join(DetailChain chain, Material material, bool transparent)
	{
		if (!_groupsOfChain.TryGetValue((chain, material, transparent), out var groups))
		{
			// A fragment resolves the mesh of its own step and inherits the instance's material.
			var steps = chain.Steps.Where(static step => step.Mesh is not null)
				.Select(step => Join(GroupOf(material, (D3D11Mesh)step.Mesh!, transparent))).ToArray();
			groups = new ChainGroups(chain, material, transparent, steps);
			_groupsOfChain.Add((chain, material, transparent), groups);
		}
		groups.Users++;
		return groups;
	}

	private void Leave(ChainGroups groups)
	{
		// The chain's groups are released only when its last user leaves.
		if (--groups.Users > 0) return;
		_groupsOfChain.Remove((groups.Chain, groups.Material, groups.Transparent));
		foreach (int step in groups.Groups) Leave(step);
	}

	/// <summary>The index the instance belongs to, an existing one or a fresh one.</summary>
	private int GroupOf(Material material, D3D11Mesh? mesh, bool transparent)
	{
		if (_groupOf.TryGetValue((material, mesh, transparent), out int group)) return group;
		if (!_freeGroups.TryPop(out group))
		{
			// _groupCount is the high-water mark. Freed indices are reused first, so the array
			// grows only when none are free.
			if (_groupCount == _groups.Length) Array.Resize(ref _groups, BufferCapacity.For(_groupCount + 1));
			group = _groupCount++;
		}
		_groups[group] = new MeshGroup { Material = material, Mesh = mesh, Transparent = transparent };
		_groupOf.Add((material, mesh, transparent), group);
		ref int inUse = ref CollectionsMarshal.GetValueRefOrAddDefault(_groupsOfMaterial, material, out _);
		inUse++;
		return group;
	}

	private void CreateInstanceBuffer(Device device, ReadOnlySpan<InstanceData> data)
	{
		_instances = device.CreateBuffer(data, InstanceBufferDescription(data.Length));
		// A structured buffer's view takes Format.Unknown and counts elements, not bytes.
		InstancesView = device.CreateShaderResourceView(_instances, new(_instances, Format.Unknown, 0, (uint)data.Length));
		_instanceCapacity = data.Length;
	}

	/// <summary>Instances keep their slots.</summary>
	private void GrowInstanceBuffer(Device device, DeviceContext context, int capacity)
	{
		// The new buffer and its view come first, so a failure leaves the old ones in place.
		var previous = _instances;
		var data = device.CreateBuffer(InstanceBufferDescription(capacity));
		ID3D11ShaderResourceView view;
		try
		{
			view = device.CreateShaderResourceView(data, new ShaderResourceViewDescription(data,
				Format.Unknown, 0, (uint)capacity));
		}
		catch
		{
			data.Dispose();
			throw;
		}
		// For buffers the box is in bytes. With an old capacity of 1000, bytes 0..84000 are
		// copied, so every slot keeps its offset.
		context.CopySubresourceRegion(data, 0, 0, 0, 0, previous,
			0, new Box(0, 0, 0, checked((int)(InstanceStride * _instanceCapacity)), 1, 1));
		InstancesView!.Dispose();
		previous!.Dispose();
		_instances = data;
		InstancesView = view;
		_instanceCapacity = capacity;
	}

	private void Upload(DeviceContext context, int firstSlot, ReadOnlySpan<InstanceData> data)
	{
		if (data.IsEmpty) return;
		// Writes the [InstanceStride * firstSlot, InstanceStride * (firstSlot + data.Length)) bytes.
		var box = new Box(checked((int)(InstanceStride * firstSlot)), 0, 0,
			checked((int)(InstanceStride * (firstSlot + data.Length))), 1, 1);
		context.UpdateSubresource(data, _instances!, 0, 0, 0, box);
	}

	public bool Uses(Material material) => _groupsOfMaterial.ContainsKey(material);

	public D3D11Mesh MeshOf(int group) => _groups[group].Mesh!;
	public Material MaterialOf(int group) => _groups[group].Material;
	public bool IsTransparent(int group) => _groups[group].Transparent;

	/// <summary>Level 0 is the instance's own; fragment m of a chain hangs off level m + 1.</summary>
	public int GroupOf(int slot, int level) =>
		level is 0 ? _slotGroup[slot] : _slotChain[slot]!.Groups[level - 1];

	/// <summary>
	/// checked makes an oversized capacity throw OverflowException instead of wrapping the byte
	/// width.
	/// </summary>
	private static BufferDescription InstanceBufferDescription(int capacity) => new(
		checked((uint)(InstanceStride * capacity)), BindFlags.ShaderResource, ResourceUsage.Default, CpuAccessFlags.None,
		ResourceOptionFlags.BufferStructured, InstanceStride);

	/// <summary>
	/// The fields are nulled, so a second Dispose does nothing.
	/// </summary>
	public void Dispose()
	{
		InstancesView?.Dispose();
		_instances?.Dispose();
		InstancesView = null;
		_instances = null;
	}
}
