/*
 * Relays a core property store into typed presenter states. Each received PropertyState that
 * differs from the previous one is converted and broadcast. Dispatched actions run through the
 * reducer, which reports them to the core store's actions. The reducer's result is broadcast only
 * if no newer state arrived during the call and the reducer returned a new object.
 */
using System;
using System.Reactive.Linq;

using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Core;
using PrideZa.PropertyGrid.Core.Properties;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Presentation.Properties
{
	internal class PropertyPresenterStore<T> : RelayStore<PropertyState, PropertyPresenterState<T>>, IPropertyPresenterStore<T>, IObservable<PropertyPresenterState<T>>
	{
		private readonly PropertyPresenterStateReducer<T> _reducer;

		public IPropertyPresenterActions Actions { get; }

		internal PropertyPresenterStore(IPropertyStore<T> store) : base(store.DistinctUntilChanged())
		{
			_reducer = new PropertyPresenterStateReducer<T>(store.Actions);
			State = ConvertState(store.State);
			Actions = new PropertyPresenterActions<T>(store.Actions);
		}

		public void Dispatch(object action)
		{
			Ensure.NotNull(action, nameof(action));
			// Captured before the reducer runs so the check below can see whether State was
			// replaced meanwhile.
			PropertyPresenterState<T> state = State;
			PropertyPresenterState<T> next = _reducer.Invoke(state, action);
			// A state the store pushed while the action was reported is newer than the local one.
			if (ReferenceEquals(State, state) && !ReferenceEquals(next, state))
				Broadcast(next);
		}

		protected override void OnReceived(PropertyState state)
		{
			Broadcast(ConvertState(state));
		}

		private static PropertyPresenterState<T> ConvertState(PropertyState propertyState)
		{
			// The stored value must be a PropertyValue<T>; a state holding another value type
			// throws InvalidOperationException instead of being converted.
			if (propertyState.Value is not PropertyValue<T> value)
				throw new InvalidOperationException();

			PropertyParameters parameters = propertyState.Parameters;
			return new PropertyPresenterState<T>(value, parameters, propertyState.Validation.ToValidationResult().Errors);
		}
	}
}
