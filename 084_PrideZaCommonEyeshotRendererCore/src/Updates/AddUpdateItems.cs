using PrideZa.Common.EyeshotRenderer.Core.Entities;
using System.Drawing;

namespace PrideZa.Common.EyeshotRenderer.Core.Updates
{
    /// <summary>
    /// An item of <see cref="IdeaBlockReference"/> into an Update Batch.
    /// </summary>
    public record AddBlockReferenceUpdateItem
    {
        /// <summary>
        /// Gets the item to be updated.
        /// </summary>
        public required IdeaBlockReference Entity { get; init; }

        /// <summary>
        /// Gets the name of layer.
        /// </summary>
        public required string LayerName { get; init; }

        /// <summary>
        /// Gets the color for entity.
        /// </summary>
        public required Color Color { get; init; }
    }

    /// <summary>
    /// An item of <see cref="IIdeaEntity"/> to an Update Batch.
    /// </summary>
    public record AddEntityUpdateItem
    {
        /// <summary>
        /// Gets the item to be updated.
        /// </summary>
        public required IIdeaEntity Entity { get; init; }

        /// <summary>
        /// Gets the name of layer.
        /// </summary>
        public required string LayerName { get; init; }

        /// <summary>
        /// Gets the color for entity.
        /// </summary>
        public required Color Color { get; init; }
    }
}
