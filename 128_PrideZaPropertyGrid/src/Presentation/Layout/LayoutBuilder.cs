/*
 * Builds a sorted tree of layout nodes from a set of properties. Each property's descriptor is
 * fetched through the connector, and the property is placed under the node for its group; the
 * group's parent chain up to the root is created on demand. Ungrouped properties share one NoGroup
 * node, which is created only when first needed and carries the Special key so it sorts first.
 * After all properties are placed, every level of the tree is sorted.
 */
using System;
using System.Collections.Generic;

using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Core;

namespace PrideZa.PropertyGrid.Presentation.Layout
{
	internal class LayoutBuilder
	{
		private readonly Lazy<LayoutGroup> _ungroupedNode;
		private readonly IConnector _connector;

		#region

		public static LayoutRoot Build(IConnector connector, IReadOnlyCollection<Property> properties)
		{
			Utils.Ensure.NotNull(connector, nameof(connector));
			Utils.Ensure.NotNull(properties, nameof(properties));

			// An empty input returns a fresh root with no children and skips the builder.
			if (properties.Count == 0)
			{
				return new LayoutRoot();
			}

			var layoutBuilder = new LayoutBuilder(connector);
			layoutBuilder.Build(properties);
			return layoutBuilder._root;
		}

		#endregion

		private readonly LayoutRoot _root = new LayoutRoot();
		private readonly Dictionary<Group, LayoutGroup> _groupNodes = new();

		private LayoutBuilder(IConnector connector)
		{
			_connector = connector;
			// Lazy, so the NoGroup node is added to the root only if some property is ungrouped.
			_ungroupedNode = new Lazy<LayoutGroup>(AddNoGroup);
		}

		private void Build(IReadOnlyCollection<Property> properties)
		{
			foreach (Property property in properties)
			{
				PropertyDescriptor propertyDescriptor = _connector.GetDescriptor(property);
				LayoutNode groupNode = GetGroupNode(propertyDescriptor);
				LayoutSortingKey sortingKey = CreateLayoutSortingKey(property.Id, propertyDescriptor.SortingKey);

				var layoutProperty = new LayoutProperty(property, groupNode, sortingKey);
				groupNode.Children.Add(layoutProperty);
			}

			SortTree(_root);
		}

		private LayoutNode GetGroupNode(PropertyDescriptor descriptor)
		{
			Group group = descriptor.Group;
			if (group == Group.NoGroup)
				return _ungroupedNode.Value;

			return GetGroupNode(group);
		}

		private LayoutNode GetGroupNode(Group group)
		{
			if (group == null)
				return _root;

			if (_groupNodes.TryGetValue(group, out LayoutGroup? layoutGroup))
				return layoutGroup;

			// Parents are resolved first. For group C under B under A, A is added to the root,
			// then B under A, then C under B. Each is cached in _groupNodes, so sibling properties
			// reuse the same nodes.
			LayoutNode layoutNode = GetGroupNode(group.Parent);
			return AddGroup(group, layoutNode);
		}

		private LayoutGroup AddGroup(Group group, LayoutNode parent)
		{
			GroupDescriptor descriptor = _connector.GetDescriptor(group);

			LayoutSortingKey sortingKey = CreateLayoutSortingKey(group.Id, descriptor.SortingKey);
			LayoutGroup groupNode = new LayoutGroup(group, parent, sortingKey);
			parent.Children.Add(groupNode);
			_groupNodes.Add(group, groupNode);

			return groupNode;
		}

		private LayoutGroup AddNoGroup()
		{
			LayoutGroup layoutGroup = new LayoutGroup(Group.NoGroup, _root, LayoutSortingKey.Special);
			_root.Children.Add(layoutGroup);
			_groupNodes.Add(Group.NoGroup, layoutGroup);

			return layoutGroup;
		}

		private static void SortTree(LayoutNode node)
		{
			node.Children.Sort();

			foreach (LayoutNode child in node.Children)
				SortTree(child);
		}

		private static LayoutSortingKey CreateLayoutSortingKey(string id, SortingKey sortingKey)
		{
			// Tertiary is the hash of the id string, so nodes with equal primary and secondary
			// keys are ordered by that hash rather than by id text.
			return new LayoutSortingKey(sortingKey.Primary, sortingKey.Secondary, id.GetHashCode());
		}
	}
}
