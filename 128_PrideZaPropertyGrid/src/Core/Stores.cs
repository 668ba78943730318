/*
 * Gives each control its own store: PropertyStore holds one property's state and GroupStore one
 * group's state. The grid pushes new states into them through Update. Edits made by controls never
 * change a store's state directly; they go back to the grid as action objects, through the host or
 * the dispatch delegate, and return later through Update. Update skips a state that is the same
 * reference as the current one, so an unchanged state raises no notification.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using PrideZa.PropertyGrid.Commands;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Core.Groups;
using PrideZa.PropertyGrid.Core.Properties;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.DataFeeds;

namespace PrideZa.PropertyGrid.Core
{
	/// <summary>
	/// Services a property store needs of its grid besides the state.
	/// </summary>
	internal interface IPropertyStoreHost
	{
		void Dispatch(object action);

		IDataFeed<V> GetDataFeed<V>(DataFeed dataFeed);

		void InvokeCommand(Command command, object payload, Action<CommandReply> onReply, CancellationToken cancellationToken);
	}

	/// <summary>
	/// Untyped handle the grid keeps of each property store.
	/// </summary>
	internal interface IPropertyStoreUpdater
	{
		void Update(PropertyState state);
	}

	/// <summary>
	/// Store of one property: receives the property's state from the grid and sends the
	/// control's edits back as actions.
	/// </summary>
	internal sealed class PropertyStore<T> : AbstractStore<PropertyState>, IPropertyStore<T>, IPropertyStoreUpdater, IPropertyActions<T>
	{
		private readonly Property _property;

		private readonly IPropertyStoreHost _host;

		public IPropertyActions<T> Actions => this;

		public PropertyStore(Property property, PropertyState state, IPropertyStoreHost host)
		{
			_property = property;
			_host = host;
			State = state;
		}

		public void Update(PropertyState state)
		{
			if (!ReferenceEquals(state, State))
				UpdateState(state);
		}

		public void ValueChanged(T value, bool forceAnnounce)
		{
			// Nothing is dispatched when every current value already equals the new one. With
			// values 5, 5, 5, writing 5 is skipped, while mixed values 5, 6 are dispatched. Empty
			// values, a value of another type, or forceAnnounce always dispatch.
			if (!forceAnnounce && State.Value is PropertyValue<T> current && current.Values.Count > 0 && current.Values.All(x => EqualityComparer<T>.Default.Equals(x, value)))
				return;
			_host.Dispatch(new PropertyValueChangedAction(_property, value));
		}

		public void ValuesChanged(IReadOnlyList<T> values, bool forceAnnounce)
		{
			// The per-object values are compared in order, so the same values in another order are
			// dispatched.
			if (!forceAnnounce && State.Value is PropertyValue<T> current && current.Values.SequenceEqual(values))
				return;
			_host.Dispatch(new PropertyValuesChangedAction(_property, values.Select(x => (object?)x).ToArray()));
		}

		public void ValidationChanged(ValidationResult validation)
		{
			_host.Dispatch(new PropertyValidatedAction(_property, validation));
		}

		public IDataFeed<V> GetDataFeed<V>(DataFeed dataFeed) => _host.GetDataFeed<V>(dataFeed);

		public void InvokeCommand(Command command, object payload, Action<CommandReply> onReply, CancellationToken cancellationToken)
		{
			_host.InvokeCommand(command, payload, onReply, cancellationToken);
		}
	}

	/// <summary>
	/// Store of one group.
	/// </summary>
	internal sealed class GroupStore : AbstractStore<GroupState>, IGroupStore, IGroupActions
	{
		private readonly Group _group;

		private readonly Action<object> _dispatch;

		public IGroupActions Actions => this;

		public GroupStore(Group group, GroupState state, Action<object> dispatch)
		{
			_group = group;
			_dispatch = dispatch;
			State = state;
		}

		public void Update(GroupState state)
		{
			if (!ReferenceEquals(state, State))
				UpdateState(state);
		}

		public void SetCollapsed(bool isCollapsed)
		{
			// The collapse goes through the grid's dispatch and returns here through Update.
			_dispatch(new GroupCollapsedChangedAction(_group, isCollapsed));
		}
	}
}
