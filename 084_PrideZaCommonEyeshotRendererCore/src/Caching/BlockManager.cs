using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using PrideZa.Common.EyeshotRenderer.Core.Diagnostics;
using PrideZa.Common.EyeshotRenderer.Core.Updates;

namespace PrideZa.Common.EyeshotRenderer.Core.Caching;

/// <summary>
/// The scene's shared blocks by key, each with the set of view models using it. A block gets a new scene name
/// each time it is built, so a block built again after its removal never meets the removal of its former self
/// in the screen updates.
/// </summary>
public sealed class BlockManager : IBlockManager, IAsyncDisposable
{
	private readonly IScreenUpdateManager _screenUpdateManager;
	private readonly IBlockManagerLogger _logger;
	private readonly Dictionary<string, Entry> _blocks = new();
	private readonly object _lock = new();
	private long _generation;

	public BlockManager(IScreenUpdateManager screenUpdateManager, IBlockManagerLogger logger)
	{
		_screenUpdateManager = screenUpdateManager;
		_logger = logger;
	}

	public (Block, string) GetBlock(string key, Guid viewModelId, SceneUpdateItem updateItem, Func<IEnumerable<Entity>> factory)
	{
		lock (_lock)
		{
			if (!_blocks.TryGetValue(key, out var entry))
			{
				// Built under the lock: the factories only make geometry and never call back here.
				string name = $"{key}#{++_generation}";
				var block = new Block(name, factory());
				entry = new Entry(block);
				_blocks.Add(key, entry);
				updateItem.AddBlock(block);
				_logger.CreatedBlock(key, name, block.Entities.Count);
			}

			entry.Users.Add(viewModelId);
			return (entry.Block, entry.Block.Name);
		}
	}

	public void RemoveBlockUser(string key, Guid viewModelId)
	{
		Block? released = null;
		lock (_lock)
		{
			if (_blocks.TryGetValue(key, out var entry) && entry.Users.Remove(viewModelId) && entry.Users.Count == 0)
			{
				_blocks.Remove(key);
				released = entry.Block;
			}
		}

		if (released != null)
		{
			var change = new SceneUpdateItem();
			change.RemoveBlock(released);
			_screenUpdateManager.AddChange(change);
			_logger.ReleasedBlock(key, released.Name);
		}
	}

	/// <summary>Removes every block still held from the scene.</summary>
	public ValueTask DisposeAsync()
	{
		Block[] blocks;
		lock (_lock)
		{
			blocks = _blocks.Values.Select(e => e.Block).ToArray();
			_blocks.Clear();
		}

		if (blocks.Length > 0)
		{
			var change = new SceneUpdateItem();
			foreach (var block in blocks)
			{
				change.RemoveBlock(block);
			}

			_screenUpdateManager.AddChange(change);
		}

		return ValueTask.CompletedTask;
	}

	private sealed class Entry
	{
		public Entry(Block block) => Block = block;

		public Block Block { get; }

		public HashSet<Guid> Users { get; } = new();
	}
}
