/*
 * Flattens a layout subtree in post-order: each child's subtree is yielded before the node itself,
 * so the starting node comes last.
 */
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.PropertyGrid.Presentation.Layout
{
	public static class LayoutNodeExtensions
	{
		public static IEnumerable<LayoutNode> GetFlattenLayout(this LayoutNode node)
		{
			if (node.Count > 0)
			{
				foreach (LayoutNode n in node.Children.SelectMany(GetFlattenLayout))
					yield return n;
			}

			yield return node;
		}
	}
}
