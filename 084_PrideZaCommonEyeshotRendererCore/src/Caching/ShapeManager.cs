using System.Collections.Concurrent;
using devDept.Eyeshot.Entities;

namespace PrideZa.Common.EyeshotRenderer.Core.Caching;

/// <summary>Solids and meshes shared by key; each is built by the first request and handed to every later one.</summary>
public sealed class ShapeManager : IShapeManager
{
	private readonly ConcurrentDictionary<string, Lazy<Solid>> _solids = new();
	private readonly ConcurrentDictionary<string, Lazy<Mesh>> _meshes = new();

	public Solid GetOrAddSolid(string key, Func<Solid> factory) => _solids.GetOrAdd(key, _ => new Lazy<Solid>(factory)).Value;

	public Mesh GetOrAddMesh(string key, Func<Mesh> factory) => _meshes.GetOrAdd(key, _ => new Lazy<Mesh>(factory)).Value;
}
