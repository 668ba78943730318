/*
 * Layout node standing for one group. It keeps the non-null Group and passes its parent and
 * sorting key to the base.
 */
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Presentation.Layout
{
	public class LayoutGroup : LayoutNode
	{
		public Group Group { get; }

		internal LayoutGroup(Group group, LayoutNode parent, LayoutSortingKey sortingKey) : base(parent, sortingKey)
		{
			Ensure.NotNull(group, nameof(group));
			Group = group;
		}
	}
}
