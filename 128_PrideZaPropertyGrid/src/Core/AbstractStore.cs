/*
 * Keeps a current state and pushes each new state to subscribed observers. Subscribe hands back a
 * Subscription; disposing it clears its observer and asks the store to drop it. UpdateState
 * detaches the list while notifying, so callbacks may subscribe or dispose freely, then merges the
 * list back after removing disposed entries.
 */
using System;
using System.Collections.Generic;

namespace PrideZa.PropertyGrid.Core;

internal abstract class AbstractStore<TState> where TState : class
{
	protected sealed class Subscription : IDisposable
	{
		private IObserver<TState>? _observer;

		private readonly AbstractStore<TState> _store;

		public Subscription(IObserver<TState> observer, AbstractStore<TState> store)
		{
			_observer = observer;
			_store = store;
		}

		public bool IsActive()
		{
			return _observer != null;
		}

		public void Dispose()
		{
			_observer = null;
			_store.Unsubscribe(this);
		}

		public void OnNext(TState state)
		{
			_observer?.OnNext(state);
		}
	}

	private bool _processing;

	private List<Subscription> _subscriptions = new List<Subscription>();

	public TState State { get; protected set; }

	public IDisposable Subscribe(IObserver<TState> observer)
	{
		Subscription subscription = new Subscription(observer, this);
		_subscriptions.Add(subscription);
		return subscription;
	}

	protected virtual void UpdateState(TState state)
	{
		State = state;
		_processing = true;
		try
		{
			// The fresh list catches observers added from inside a callback; they are not notified
			// of this state and are appended afterwards.
			List<Subscription> collection = _subscriptions;
			_subscriptions = new List<Subscription>();
			try
			{
				foreach (Subscription item in collection)
				{
					item.OnNext(state);
				}
			}
			finally
			{
				collection.RemoveAll((Subscription x) => !x.IsActive());
				collection.AddRange(_subscriptions);
				_subscriptions = collection;
			}
		}
		finally
		{
			_processing = false;
		}
	}

	private void Unsubscribe(Subscription subscription)
	{
		// While notifying, removal is skipped; the cleared observer makes IsActive false, so the
		// RemoveAll after the loop drops it instead.
		if (!_processing)
		{
			_subscriptions.Remove(subscription);
		}
	}
}
