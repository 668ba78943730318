/*
 * Base of the layout tree. Each node keeps its parent, its sorting key and a mutable child list
 * that the builder fills and sorts, while outside callers see the children only as a read-only
 * list. Nodes compare by sorting key. GetAll walks the subtree depth-first and yields each node
 * before its descendants.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Presentation.Layout
{
	public abstract class LayoutNode : IReadOnlyList<LayoutNode>, IComparable<LayoutNode>
	{
		public LayoutNode Parent { get; }

		public LayoutNode this[int index] => Children[index];

		public int Count => Children.Count;

		public LayoutSortingKey SortingKey { get; }

		internal List<LayoutNode> Children { get; } = new();

		/// <summary>
		/// Used by the root, which leaves Parent and SortingKey null.
		/// </summary>
		protected LayoutNode()
		{
		}

		protected LayoutNode(LayoutNode parent, LayoutSortingKey sortingKey)
		{
			Ensure.NotNull(parent, nameof(parent));
			Ensure.NotNull(sortingKey, nameof(sortingKey));

			Parent = parent;
			SortingKey = sortingKey;
		}

		public IEnumerator<LayoutNode> GetEnumerator()
		{
			return Children.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return Children.GetEnumerator();
		}

		public IEnumerable<LayoutNode> GetAll()
		{
			yield return this;

			foreach (LayoutNode child in Children)
			{
				foreach (LayoutNode descendant in child.GetAll())
					yield return descendant;
			}
		}

		public int CompareTo(LayoutNode other)
		{
			return SortingKey.CompareTo(other.SortingKey);
		}
	}
}
