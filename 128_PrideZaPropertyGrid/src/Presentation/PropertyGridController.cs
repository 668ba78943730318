/*
 * Rebuilds the grid layout whenever the property container reports a new set of properties, and
 * pushes it to subscribed observers. The constructor subscribes to the container and creates the
 * presenter factory from the same connector and builder. Each change builds a LayoutRoot through
 * LayoutBuilder, stores it as CurrentLayout, then notifies observers in subscription order.
 */
using System;
using System.Collections.Generic;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Core;
using PrideZa.PropertyGrid.Core.Properties;
using PrideZa.PropertyGrid.Presentation.Layout;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Presentation
{

	internal class PropertyGridController : IPropertyGridController, IObservable<LayoutRoot>
	{
		private readonly IConnector _connector;


		public LayoutRoot CurrentLayout { get; private set; }

		public IPresenterFactory PresenterFactory { get; }


		internal PropertyGridController(
			IPropertyContainer container,
			IConnector connector,
			IPresenterBuilder presenterBuilder)
		{
			Ensure.NotNull(container, nameof(container));
			Ensure.NotNull(connector, nameof(connector));
			Ensure.NotNull(presenterBuilder, nameof(presenterBuilder));

			_connector = connector;

			container.Subscribe(OnPropertiesChanged);
			PresenterFactory = new PresenterFactory(connector, presenterBuilder);
		}


		#region state

		private readonly List<Subscription> _subscriptions = new List<Subscription>();

		#endregion


		/// <summary>
		/// A new observer receives only layouts built after it subscribes; CurrentLayout is not
		/// replayed to it.
		/// </summary>
		public IDisposable Subscribe(IObserver<LayoutRoot> observer)
		{
			Ensure.NotNull(observer, nameof(observer));

			Subscription subscription = new Subscription(observer);
			_subscriptions.Add(subscription);

			return subscription;
		}

		private void OnPropertiesChanged(IReadOnlyCollection<Property> properties)
		{
			var root = LayoutBuilder.Build(_connector, properties);
			CurrentLayout = root;
			Notify(root);
		}

		private void Notify(LayoutRoot layout)
		{
			for (int i = 0; i < _subscriptions.Count; i++)
			{
				// Disposed subscriptions are dropped here, on the next notification. Decrementing
				// i keeps the entry that shifts into slot i from being skipped.
				if (!_subscriptions[i].TryNotify(layout))
				{
					_subscriptions.RemoveAt(i);
					i--;
				}
			}
		}


		private sealed class Subscription : IDisposable
		{
			private IObserver<LayoutRoot> _observer;


			public Subscription(IObserver<LayoutRoot> observer)
			{
				_observer = observer;
			}


			public void Dispose()
			{
				// Only clears the observer; the controller removes the entry lazily in Notify.
				_observer = null;
			}

			public bool TryNotify(LayoutRoot state)
			{
				if (_observer != null)
				{
					_observer.OnNext(state);
					return true;
				}
				return false;
			}
		}

	}

}
