using System.Collections.Generic;

namespace CI.SceneDrw2D
{
    /// <summary>A 2D scene: the items it draws, in the order they were added.</summary>
    public partial class Scene2D
    {
        private readonly List<ItemBase> items = new List<ItemBase>();

        /// <summary>The items of the scene.</summary>
        public IReadOnlyList<ItemBase> Items => items;

        /// <summary>Adds <paramref name="item"/> on top of the scene.</summary>
        public void Add(ItemBase item)
        {
            items.Add(item ?? throw new System.ArgumentNullException(nameof(item)));
        }
    }
}
