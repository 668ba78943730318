using System;
using System.Collections.Generic;
using System.Threading;
using PrideZa.PropertyGrid.Commands;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Core.Groups;
using PrideZa.PropertyGrid.Core.Properties;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.DataFeeds;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Core
{
	/// <summary>
	/// Gives presenters what they need of the grid: descriptors and stores.
	/// </summary>
	internal interface IConnector
	{
		PropertyDescriptor GetDescriptor(Property property);

		GroupDescriptor GetDescriptor(Group group);

		IPropertyStore<T> GetStore<T>(Property property);

		IGroupStore GetStore(Group group);
	}

	/// <summary>
	/// Tells when the set of shown properties changes.
	/// </summary>
	internal interface IPropertyContainer
	{
		IDisposable Subscribe(Action<IReadOnlyCollection<Property>> onPropertiesChanged);
	}

	/// <summary>
	/// A store that relays another observable: each received value is turned into this store's
	/// state by <see cref="OnReceived"/>, which calls <see cref="Broadcast"/>.
	/// </summary>
	internal abstract class RelayStore<TIn, TOut> : AbstractStore<TOut>, IObservable<TOut>, IDisposable where TOut : class
	{
		private IDisposable? _sourceSubscription;

		protected RelayStore(IObservable<TIn> source)
		{
			Ensure.NotNull(source, nameof(source));
			_sourceSubscription = source.Subscribe(new RelayObserver(this));
		}

		protected abstract void OnReceived(TIn state);

		protected void Broadcast(TOut state)
		{
			UpdateState(state);
		}

		public void Dispose()
		{
			_sourceSubscription?.Dispose();
			_sourceSubscription = null;
		}

		private sealed class RelayObserver : IObserver<TIn>
		{
			private readonly RelayStore<TIn, TOut> _store;

			public RelayObserver(RelayStore<TIn, TOut> store)
			{
				_store = store;
			}

			public void OnCompleted()
			{
			}

			public void OnError(Exception error)
			{
			}

			public void OnNext(TIn value) => _store.OnReceived(value);
		}
	}

	/// <summary>
	/// Ordered, read-only map of property states; keeps the order properties were listed in.
	/// </summary>
	internal sealed class PropertyStateMap : IReadOnlyDictionary<Property, PropertyState>
	{
		public static readonly PropertyStateMap Empty = new PropertyStateMap(new List<Property>(), new Dictionary<Property, PropertyState>());

		private readonly List<Property> _order;

		private readonly Dictionary<Property, PropertyState> _states;

		public PropertyStateMap(IEnumerable<KeyValuePair<Property, PropertyState>> states)
		{
			_order = new List<Property>();
			_states = new Dictionary<Property, PropertyState>();
			foreach (var (property, state) in states)
			{
				if (!_states.ContainsKey(property))
					_order.Add(property);
				_states[property] = state;
			}
		}

		private PropertyStateMap(List<Property> order, Dictionary<Property, PropertyState> states)
		{
			_order = order;
			_states = states;
		}

		public PropertyState this[Property key] => _states[key];

		public IEnumerable<Property> Keys => _order;

		public IEnumerable<PropertyState> Values
		{
			get
			{
				foreach (Property property in _order)
					yield return _states[property];
			}
		}

		public int Count => _order.Count;

		public bool ContainsKey(Property key) => _states.ContainsKey(key);

		public bool TryGetValue(Property key, out PropertyState value) => _states.TryGetValue(key, out value!);

		public PropertyStateMap With(Property property, PropertyState state)
		{
			if (!_states.ContainsKey(property))
				throw new KeyNotFoundException($"Property '{property}' is not in the grid.");
			var states = new Dictionary<Property, PropertyState>(_states) { [property] = state };
			return new PropertyStateMap(_order, states);
		}

		public PropertyStateMap Select(Func<Property, PropertyState, PropertyState> selector)
		{
			var states = new Dictionary<Property, PropertyState>();
			foreach (Property property in _order)
				states[property] = selector(property, _states[property]);
			return new PropertyStateMap(_order, states);
		}

		public IEnumerator<KeyValuePair<Property, PropertyState>> GetEnumerator()
		{
			foreach (Property property in _order)
				yield return new KeyValuePair<Property, PropertyState>(property, _states[property]);
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
	}
}

namespace PrideZa.PropertyGrid.Core.Properties
{
	/// <summary>
	/// The state of one property, observable, with the actions that change it.
	/// </summary>
	public interface IPropertyStore<T> : IObservable<PropertyState>
	{
		PropertyState State { get; }

		IPropertyActions<T> Actions { get; }
	}

	/// <summary>
	/// What a control can do to its property.
	/// </summary>
	public interface IPropertyActions<T>
	{
		/// <summary>
		/// Writes <paramref name="value"/> into all edited objects. An unchanged value is not
		/// written unless <paramref name="forceAnnounce"/> is set.
		/// </summary>
		void ValueChanged(T value, bool forceAnnounce);

		/// <summary>
		/// Writes one value per edited object.
		/// </summary>
		void ValuesChanged(IReadOnlyList<T> values, bool forceAnnounce);

		/// <summary>
		/// Reports a validation result the control found itself (such as text that is no number).
		/// </summary>
		void ValidationChanged(ValidationResult validation);

		IDataFeed<V> GetDataFeed<V>(DataFeed dataFeed);

		void InvokeCommand(Command command, object payload, Action<CommandReply> onReply, CancellationToken cancellationToken);
	}
}

namespace PrideZa.PropertyGrid.Core.Groups
{
	/// <summary>
	/// State of a group: what is shown of it and whether it is collapsed.
	/// </summary>
	public sealed class GroupState
	{
		public GroupMetainfo Metainfo { get; }

		public bool IsCollapsed { get; }

		public string? AutomationId { get; }

		public GroupState(GroupMetainfo metainfo, bool isCollapsed, string? automationId)
		{
			Ensure.NotNull(metainfo, nameof(metainfo));
			Metainfo = metainfo;
			IsCollapsed = isCollapsed;
			AutomationId = automationId;
		}

		public GroupState WithMetainfo(GroupMetainfo metainfo) => new GroupState(metainfo, IsCollapsed, AutomationId);

		public GroupState WithCollapsed(bool isCollapsed) => new GroupState(Metainfo, isCollapsed, AutomationId);
	}

	public interface IGroupStore : IObservable<GroupState>
	{
		GroupState State { get; }

		IGroupActions Actions { get; }
	}

	public interface IGroupActions
	{
		void SetCollapsed(bool isCollapsed);
	}
}
