namespace PrideZa.Common.Renderer.Adapter;

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Threading;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Presentation3D.ViewModels.Settings;
using PrideZa.Common.Renderer.Core;

/// <summary>Shared renderer state: engine, queue, settings, caches and pick ids.</summary>
public sealed class AdapterContext
{
	/// <summary>
	/// GetOrAdd may run the factory more than once when threads race, but only one result is stored
	/// and returned to every caller.
	/// </summary>
	private readonly ConcurrentDictionary<(string Text, TextFormat Format), ShapedText> _sharedTexts = new();

	/// <summary>
	/// Widths are matched exactly as floats, so widths that differ only slightly still get separate
	/// materials.
	/// </summary>
	private readonly ConcurrentDictionary<float, Material> _lineMaterials = new();

	private readonly ConcurrentDictionary<(float Width, LineDash Dash), Material> _dashedLineMaterials = new();

	/// <summary>
	/// Only the keys matter; they back the Meshes count and are never removed here, so it counts
	/// every distinct key ever asked for.
	/// </summary>
	private readonly ConcurrentDictionary<MeshKey, byte> _meshKeys = new();

	private readonly ConcurrentDictionary<uint, ViewModel3DBase> _picked = new();

	/// <summary>
	/// The first id issued is 1. Past int.MaxValue the counter goes negative, and the uint cast
	/// keeps the ids rising until 2^32 have been issued.
	/// </summary>
	private int _pickIds;

	private int _instances;

	private int _labels;

	/// <summary>
	/// Long, so that summing triangle counts over many instances does not overflow.
	/// </summary>
	private long _triangles;

	public AdapterContext(Engine engine, SceneWorkQueue queue, PresentationSettingsViewModel presentation)
	{
		Engine = engine;
		Queue = queue;
		Presentation = presentation;
		Description = new Description();
	}

	public Engine Engine { get; }

	public SceneWorkQueue Queue { get; }

	public PresentationSettingsViewModel Presentation { get; }

	public int Instances => Volatile.Read(ref _instances);

	public int Labels => Volatile.Read(ref _labels);

	public long Triangles => Interlocked.Read(ref _triangles);

	internal Description Description { get; }

	public int Meshes => _meshKeys.Count;

	/// <summary>
	/// A lease on the mesh under <paramref name="key"/>, its key counted in <see cref="Meshes"/>.
	/// </summary>
	public MeshLease Mesh(MeshKey key, Func<MeshData> build)
	{
		// The key is counted before the engine is asked, so it stays counted even if build throws.
		_meshKeys.TryAdd(key, 0);
		return Engine.GetOrCreateMesh(key, build);
	}

	public uint NewPickId(ViewModel3DBase viewModel)
	{
		var id = (uint)Interlocked.Increment(ref _pickIds);
		_picked[id] = viewModel;
		return id;
	}

	public void ReleasePickId(uint pickId)
	{
		_picked.TryRemove(pickId, out _);
	}

	public ViewModel3DBase? Picked(uint pickId) => _picked.GetValueOrDefault(pickId);

	/// <summary>The pick ids of the pickables under the given entities, for marking them in the GPU pick image.</summary>
	public IReadOnlySet<uint> PickIdsOf(IReadOnlySet<Guid> viewModelIds)
	{
		// Scans every live pick id, so the cost grows with the number of pickables, not with the
		// number of ids asked for.
		return _picked.Where(picked => viewModelIds.Contains(picked.Value.UniqueIdentifier))
			.Select(picked => picked.Key)
			.ToHashSet();
	}

	/// <summary>The text shaped once per <paramref name="text"/> and <paramref name="format"/> and shared by every label representing it.</summary>
	public ShapedText SharedText(string text, TextFormat format) => _sharedTexts.GetOrAdd((text, format), key => Engine.ShapeText(key.Text, key.Format));

	/// <summary>The screen-space line material of the given width, built once per width and shared by every line of it.</summary>
	public Material Line(float widthPixels) => _lineMaterials.GetOrAdd(widthPixels, Material.Line);

	/// <summary>The screen-space line material of the given width and dash, built once per width and dash and shared by every line of them.</summary>
	public Material Line(float widthPixels, LineDash dash) => _dashedLineMaterials.GetOrAdd((widthPixels, dash), pair => Material.Line(pair.Width, LineDashes.Of(pair.Dash)));

	public void Counted(Mesh mesh)
	{
		Interlocked.Increment(ref _instances);
		_ = Interlocked.Add(ref _triangles, mesh.Data.TriangleCount);
	}

	public void CountedLabel()
	{
		Interlocked.Increment(ref _labels);
	}
}
