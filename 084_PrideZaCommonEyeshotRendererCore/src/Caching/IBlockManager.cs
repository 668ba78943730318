using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using PrideZa.Common.EyeshotRenderer.Core.Updates;

namespace PrideZa.Common.EyeshotRenderer.Core.Caching;

/// <summary>
/// Shares blocks between the renderers of a scene. A block is built once per key and counted by the view
/// models using it; it leaves the scene when the last one releases it.
/// </summary>
public interface IBlockManager
{
	/// <summary>
	/// The block held under <paramref name="key"/> and the name it has in the scene. The first request builds it
	/// from <paramref name="factory"/> and queues its addition on <paramref name="updateItem"/>; every request
	/// counts <paramref name="viewModelId"/> as a user.
	/// </summary>
	(Block, string) GetBlock(string key, Guid viewModelId, SceneUpdateItem updateItem, Func<IEnumerable<Entity>> factory);

	/// <summary>Releases <paramref name="viewModelId"/>'s use of the block under <paramref name="key"/>.</summary>
	void RemoveBlockUser(string key, Guid viewModelId);
}

/// <summary>Keeps geometry shared by the renderers of a scene under a key, built on first request.</summary>
public interface IShapeManager
{
	Solid GetOrAddSolid(string key, Func<Solid> factory);

	Mesh GetOrAddMesh(string key, Func<Mesh> factory);
}
