using System.Collections.Generic;
using CI.EyeshotAdapter;
using CI.GraphicModel;
using CI.GraphicModel.GraphicEntities;
using Color = System.Windows.Media.Color;

namespace CI.PresentationStrategy
{
	/// <summary>
	/// Registers in a viewport the blocks that bolt assemblies, load and support arrows and checked bolts are drawn
	/// with: unit shapes that block references scale and place. A block already held is left as it is.
	/// </summary>
	public static class BlockHelper
	{
		private static readonly string[] BoltBlocks =
		{
			"boltHead", "shank", "squareWasher", "washer", "hookRadius", "simplifiedBolt", "simplifiedBoltEnd", "simplifiedHookRadius",
		};

		public static void RegisterBoltEntities(IViewport viewport, Color boltColor)
		{
			foreach (string name in BoltBlocks)
				Register(viewport, name, () => GraphicModelFactory.CreateCylinder(1.0, 1.0, 16), boltColor);
		}

		public static void RegisterArrowEntities(IViewport viewport, Color loadColor, Color supportColor)
		{
			Register(viewport, "loadArrow", () => GraphicModelFactory.CreateArrow(0.02, 0.7, 0.06, 0.3, 12), loadColor);
			Register(viewport, "supportArrow", () => GraphicModelFactory.CreateArrow(0.02, 0.7, 0.06, 0.3, 12), supportColor);
		}

		/// <summary>The checked bolt takes its colour from the check result, so its block has none of its own.</summary>
		public static void RegisterCheckBoltEntities(IViewport viewport)
		{
			Register(viewport, "checkBolt", () => GraphicModelFactory.CreateCylinder(1.0, 1.0, 16), null);
		}

		private static void Register(IViewport viewport, string name, System.Func<IEntity> shape, Color? color)
		{
			if (viewport == null || viewport.ContainsBlock(name))
				return;
			IBlock block = GraphicModelFactory.CreateBlock(name);
			IEntity entity = shape();
			if (color.HasValue)
				entity.Color = color.Value;
			block.Entities ??= new List<IEntity>();
			block.Entities.Add(entity);
			viewport.AddBlock(block);
		}
	}
}
