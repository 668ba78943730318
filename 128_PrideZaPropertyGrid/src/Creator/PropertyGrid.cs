/*
 * Owns one grid: its registration lists, a PropertyGridStore that reads those lists through
 * delegates, and caches of the per-property and per-group stores handed to presenters through
 * IConnector. Editing calls become actions dispatched to the store. New states come back through
 * StateObserver into every cached property store, group changes into cached group stores, and
 * layout changes drop stale stores and notify subscribers. The store's data, validation and
 * instance events are raised again as the grid's own events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using PrideZa.PropertyGrid.Commands;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Core;
using PrideZa.PropertyGrid.Core.Groups;
using PrideZa.PropertyGrid.Core.Properties;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.DataFeeds;
using PrideZa.PropertyGrid.Events;
using PrideZa.PropertyGrid.Mutators;
using PrideZa.PropertyGrid.Presentation;
using PrideZa.PropertyGrid.Utils;
using PrideZa.PropertyGrid.Validation;

namespace PrideZa.PropertyGrid.Creator
{
	/// <summary>
	/// The grid <see cref="PropertyGridCreator.Create"/> makes. It lives in this namespace so that
	/// the name PropertyGrid inside PrideZa.PropertyGrid.* still means the namespace.
	/// </summary>
	public class PropertyGrid : IPropertyGrid, IConnector, IPropertyContainer, IPropertyStoreHost
	{
		private readonly MetainfoManager _metainfo = new MetainfoManager();

		private readonly DataAccessService _dataAccess = new DataAccessService();

		private readonly List<IDataTypeConverter> _converters = new List<IDataTypeConverter>();

		private readonly PresenterBuilderManager _presenterBuilders = new PresenterBuilderManager();

		private readonly PriorityList<IPropertyMutator> _mutators = new PriorityList<IPropertyMutator>();

		private readonly PriorityList<IPropertyValidator> _validators = new PriorityList<IPropertyValidator>();

		private readonly List<ICommandHandler> _commandHandlers = new List<ICommandHandler>();

		private readonly Dictionary<DataFeed, object> _dataFeeds = new Dictionary<DataFeed, object>();

		private readonly Dictionary<Property, IPropertyStoreUpdater> _propertyStores = new Dictionary<Property, IPropertyStoreUpdater>();

		private readonly Dictionary<Group, GroupStore> _groupStores = new Dictionary<Group, GroupStore>();

		private readonly List<Action<IReadOnlyCollection<Property>>> _propertiesObservers = new List<Action<IReadOnlyCollection<Property>>>();

		private readonly PropertyGridStore _store;

		private readonly PropertyGridController _controller;

		public PropertyGrid()
		{
			// The lambdas read the lists at call time, so anything registered later is used from
			// the next action on.
			_store = new PropertyGridStore(_metainfo, _dataAccess, () => _converters, () => _mutators.Items, () => _validators.Items);
			_store.Subscribe(new StateObserver(this));
			_store.PropertiesChanged += OnPropertiesChanged;
			_store.DataChanged += args => DataChanged?.Invoke(args);
			_store.ValidationFailed += args => ValidationFailed?.Invoke(args);
			_store.InstanceChanged += args => InstanceChanged?.Invoke(args);
			_store.GroupStateChanged += OnGroupStateChanged;
			DelegateCommandHandler = new DelegateCommandHandler();
			// Added first, so it is tried before every handler registered later.
			_commandHandlers.Add(DelegateCommandHandler);
			_controller = new PropertyGridController(this, this, _presenterBuilders);
		}

		public event Action<DataChangedArgs>? DataChanged;

		public event Action<ValidationFailedArgs>? ValidationFailed;

		public event Action<InstanceChangedArgs>? InstanceChanged;

		public IPropertyGridController Controller => _controller;

		public DelegateCommandHandler DelegateCommandHandler { get; }

		public IReadOnlyList<object> Objects => _store.State.Objects;

		/// <summary>
		/// Each read builds a new context over the current state.
		/// </summary>
		public IPropertyServiceContext Context => _store.CreateContext(_store.State);

		#region configuration

		public void RegisterDataTypeConverter(IDataTypeConverter converter)
		{
			Ensure.NotNull(converter, nameof(converter));
			_converters.Add(converter);
		}

		/// <summary>
		/// With the default priority int.MinValue, an item goes after all others with a higher
		/// priority, and after the earlier ones with the same priority.
		/// </summary>
		public void RegisterPresenterBuilder(IPresenterBuilder presenterBuilder, int priority = int.MinValue)
		{
			_presenterBuilders.Register(presenterBuilder, priority);
		}

		public void RegisterPropertyMutator(IPropertyMutator mutator, int priority = int.MinValue)
		{
			Ensure.NotNull(mutator, nameof(mutator));
			_mutators.Add(mutator, priority);
		}

		public void RegisterPropertyValidator(IPropertyValidator validator, int priority = int.MinValue)
		{
			Ensure.NotNull(validator, nameof(validator));
			_validators.Add(validator, priority);
		}

		public void RegisterPropertyMetainfoSource(IPropertyMetainfoSource source) => _metainfo.Register(source);

		public void RegisterGroupMetainfoSource(IGroupMetainfoSource source) => _metainfo.Register(source);

		public void RegisterPropertyAccessor(PropertyAccessor accessor) => _dataAccess.Register(accessor);

		public void RegisterCommandHandler(ICommandHandler handler)
		{
			Ensure.NotNull(handler, nameof(handler));
			_commandHandlers.Add(handler);
		}

		public void RegisterDataFeed<T>(DataFeed<T> dataFeed, IDataFeed<T> source)
		{
			Ensure.NotNull(dataFeed, nameof(dataFeed));
			Ensure.NotNull(source, nameof(source));
			// Registering the same feed again replaces its source.
			_dataFeeds[dataFeed] = source;
		}

		#endregion

		#region editing

		public void SetObjects(IEnumerable<object>? objects, RefreshMode refreshMode = RefreshMode.Full)
		{
			_store.Dispatch(new SetObjectsAction(objects, refreshMode));
		}

		public void SetObjects(params object[] objects)
		{
			// The cast selects the enumerable overload; without it the call would bind to this
			// params overload again.
			SetObjects((IEnumerable<object>)objects, RefreshMode.Full);
		}

		public void Refresh(RefreshMode refreshMode)
		{
			_store.Dispatch(new RefreshAction(refreshMode));
		}

		public void RaiseSignal(string signal)
		{
			_store.Dispatch(new SignalRaisedAction(signal));
		}

		public bool SetValue(Property property, object? value)
		{
			Ensure.NotNull(property, nameof(property));
			_store.Dispatch(new PropertyValueChangedAction(property, value));
			// Dispatch runs synchronously, so the validation read here already reflects the write;
			// a refused value leaves an invalid validation and the result is false.
			return _store.State.Properties.TryGetValue(property, out PropertyState? state) && state.Validation.IsValid;
		}

		#endregion

		#region connector

		PropertyDescriptor IConnector.GetDescriptor(Property property) => _metainfo.GetDescriptor(property);

		GroupDescriptor IConnector.GetDescriptor(Group group) => _metainfo.GetDescriptor(group);

		IPropertyStore<T> IConnector.GetStore<T>(Property property)
		{
			Ensure.NotNull(property, nameof(property));
			// A cached store is reused only for the same T; asking with another T replaces the
			// cached entry, and the old store stops receiving updates.
			if (_propertyStores.TryGetValue(property, out IPropertyStoreUpdater? existing) && existing is IPropertyStore<T> typed)
				return typed;
			if (!_store.State.Properties.TryGetValue(property, out PropertyState? state))
				throw new ArgumentException($"Property '{property}' is not in the grid.", nameof(property));
			var store = new PropertyStore<T>(property, state, this);
			_propertyStores[property] = store;
			return store;
		}

		IGroupStore IConnector.GetStore(Group group)
		{
			Ensure.NotNull(group, nameof(group));
			if (!_groupStores.TryGetValue(group, out GroupStore? store))
			{
				// The group store dispatches straight to the grid store, bypassing the grid.
				store = new GroupStore(group, _store.GetGroupState(group), _store.Dispatch);
				_groupStores[group] = store;
			}
			return store;
		}

		IDisposable IPropertyContainer.Subscribe(Action<IReadOnlyCollection<Property>> onPropertiesChanged)
		{
			Ensure.NotNull(onPropertiesChanged, nameof(onPropertiesChanged));
			_propertiesObservers.Add(onPropertiesChanged);
			// Disposing removes the callback once; further calls do nothing because the delegate
			// is cleared.
			return new Unsubscriber(() => _propertiesObservers.Remove(onPropertiesChanged));
		}

		void IPropertyStoreHost.Dispatch(object action) => _store.Dispatch(action);

		IDataFeed<V> IPropertyStoreHost.GetDataFeed<V>(DataFeed dataFeed)
		{
			Ensure.NotNull(dataFeed, nameof(dataFeed));
			if (!_dataFeeds.TryGetValue(dataFeed, out object? source))
				throw new ArgumentException($"Data feed '{dataFeed}' is not registered.", nameof(dataFeed));
			// A registered feed of another element type is rejected rather than cast.
			if (source is not IDataFeed<V> typed)
				throw new ArgumentException($"Data feed '{dataFeed}' does not give {typeof(V).Name}.", nameof(dataFeed));
			return typed;
		}

		void IPropertyStoreHost.InvokeCommand(Command command, object payload, Action<CommandReply> onReply, CancellationToken cancellationToken)
		{
			Ensure.NotNull(command, nameof(command));
			foreach (ICommandHandler handler in _commandHandlers)
			{
				// Handlers are tried in registration order, and the first that accepts the command
				// stops the search; if none accepts, the reply is NotHandled.
				if (handler.TryInvoke(command, payload, onReply, cancellationToken))
					return;
			}
			onReply?.Invoke(CommandReply.NotHandled);
		}

		#endregion

		private void OnPropertiesChanged(IReadOnlyCollection<Property> properties)
		{
			// Stores of properties that are gone are dropped; new presenters get new ones.
			foreach (Property gone in _propertyStores.Keys.Where(x => !_store.State.Properties.ContainsKey(x)).ToList())
				_propertyStores.Remove(gone);
			_groupStores.Clear();
			// The copy lets an observer unsubscribe while the callbacks run.
			foreach (Action<IReadOnlyCollection<Property>> observer in _propertiesObservers.ToArray())
				observer(properties);
		}

		private void OnStateChanged(State state)
		{
			// The copy keeps the dictionary from changing during enumeration if an update leads to
			// a new store being requested.
			foreach (var (property, store) in _propertyStores.ToList())
			{
				// During Load the state arrives before PropertiesChanged, so stores of properties
				// that have gone are skipped here and removed right after.
				if (state.Properties.TryGetValue(property, out PropertyState? propertyState))
					store.Update(propertyState);
			}
		}

		private void OnGroupStateChanged(Group group, GroupState state)
		{
			if (_groupStores.TryGetValue(group, out GroupStore? store))
				store.Update(state);
		}

		private sealed class StateObserver : IObserver<State>
		{
			private readonly PropertyGrid _grid;

			public StateObserver(PropertyGrid grid)
			{
				_grid = grid;
			}

			public void OnCompleted()
			{
			}

			public void OnError(Exception error)
			{
			}

			public void OnNext(State value) => _grid.OnStateChanged(value);
		}

		private sealed class Unsubscriber : IDisposable
		{
			private Action? _dispose;

			public Unsubscriber(Action dispose)
			{
				_dispose = dispose;
			}

			public void Dispose()
			{
				_dispose?.Invoke();
				_dispose = null;
			}
		}

		/// <summary>
		/// Items sorted by descending priority; equal priorities keep their order.
		/// </summary>
		private sealed class PriorityList<T>
		{
			private readonly List<(int Priority, T Item)> _items = new List<(int, T)>();

			public IReadOnlyList<T> Items { get; private set; } = Array.Empty<T>();

			public void Add(T item, int priority)
			{
				// Insertion goes before the first lower priority. Example: with 10, 5, 5, adding 5
				// finds none lower and appends; adding 7 goes in at index 1, giving 10, 7, 5, 5.
				int index = _items.FindIndex(x => x.Priority < priority);
				_items.Insert(index < 0 ? _items.Count : index, (priority, item));
				// A new list is built on every add, so a list already handed out by Items is never
				// changed afterwards.
				Items = _items.Select(x => x.Item).ToList();
			}
		}
	}
}
