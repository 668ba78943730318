/*
 * Records one group's settings for a PGBuilder; each setter stores a value and returns this so
 * calls chain, and AddGroup goes through the owning builder, which rejects duplicate ids.
 */
using System;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Builder
{
	/// <summary>
	/// Fluent set-up of one group. The title is read when a grid first needs it.
	/// </summary>
	public class GroupConfiguration
	{
		private readonly PGBuilder _owner;

		private Func<string> _name;

		private bool _isCollapsed;

		private string? _automationId;

		internal GroupConfiguration(PGBuilder owner, Group group, int index)
		{
			_owner = owner;
			Group = group;
			Index = index;
			// Until WithName is called, the title is the group id.
			_name = () => group.Id;
		}

		public Group Group { get; }

		internal int Index { get; }

		public GroupConfiguration WithName(string name)
		{
			Ensure.NotNull(name, nameof(name));
			_name = () => name;
			return this;
		}

		public GroupConfiguration WithName(Func<string> name)
		{
			Ensure.NotNull(name, nameof(name));
			_name = name;
			return this;
		}

		public GroupConfiguration AsCollapsed(bool isCollapsed = true)
		{
			_isCollapsed = isCollapsed;
			return this;
		}

		public GroupConfiguration WithAutomationId(string automationId)
		{
			_automationId = automationId;
			return this;
		}

		/// <summary>
		/// A group nested in this one.
		/// </summary>
		public GroupConfiguration AddGroup(string id)
		{
			return _owner.AddGroup(id, this);
		}

		internal GroupDescriptor CreateDescriptor()
		{
			// Index, the group's position in the builder, becomes the sorting key, so groups keep
			// declaration order; a null title or unset automation id falls back to the group id.
			return new GroupDescriptor(new GroupMetainfo(_name() ?? Group.Id), new SortingKey(Index), _isCollapsed, _automationId ?? Group.Id);
		}
	}
}
