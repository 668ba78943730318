/*
 * Leaf layout node for one property. It keeps the non-null Property and passes its parent node and
 * sorting key to the base.
 */
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Presentation.Layout
{
	public class LayoutProperty : LayoutNode
	{
		public Property Property { get; }

		internal LayoutProperty(Property property, LayoutNode parent, LayoutSortingKey sortingKey) : base(parent, sortingKey)
		{
			Ensure.NotNull(property, nameof(property));
			Property = property;
		}
	}
}
