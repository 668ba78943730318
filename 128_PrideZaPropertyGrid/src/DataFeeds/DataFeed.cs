using System;
using System.Collections.Generic;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.DataFeeds
{
	/// <summary>
	/// Identifies a feed of data (such as a list of materials) that controls read from the grid.
	/// Equal by id.
	/// </summary>
	public abstract class DataFeed : IEquatable<DataFeed>
	{
		public string Id { get; }

		public abstract Type ValueType { get; }

		protected DataFeed(string id)
		{
			Ensure.NotEmpty(id, nameof(id));
			Id = id;
		}

		public bool Equals(DataFeed? other) => other is not null && other.Id == Id;

		public override bool Equals(object? obj) => Equals(obj as DataFeed);

		public override int GetHashCode() => Id.GetHashCode();

		public override string ToString() => Id;
	}

	/// <summary>
	/// Identifies a feed of <typeparamref name="T"/>.
	/// </summary>
	public sealed class DataFeed<T> : DataFeed
	{
		public override Type ValueType => typeof(T);

		public DataFeed(string id) : base(id)
		{
		}
	}

	/// <summary>
	/// A current value that can be observed for changes.
	/// </summary>
	public interface IDataFeed<T> : IObservable<T>
	{
		T GetValue();
	}

	/// <summary>
	/// A data feed holding its value; subscribers hear every set value and every Notify.
	/// </summary>
	public class ValueDataFeed<T> : IDataFeed<T>
	{
		private readonly List<IObserver<T>> _observers = new List<IObserver<T>>();

		private T _value;

		public ValueDataFeed(T value)
		{
			_value = value;
		}

		public T GetValue() => _value;

		public void SetValue(T value, bool notify = true)
		{
			_value = value;
			if (notify)
				Notify();
		}

		/// <summary>
		/// Pushes the current value to the subscribers, for example after the value changed in
		/// place.
		/// </summary>
		public void Notify()
		{
			foreach (IObserver<T> observer in _observers.ToArray())
				observer.OnNext(_value);
		}

		public IDisposable Subscribe(IObserver<T> observer)
		{
			Ensure.NotNull(observer, nameof(observer));
			_observers.Add(observer);
			return new Unsubscriber(() => _observers.Remove(observer));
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
	}

	public static class DataFeedExtensions
	{
		/// <summary>
		/// A feed whose value is <paramref name="selector"/> of the source's value, now and on
		/// every change.
		/// </summary>
		public static IDataFeed<TOut> Select<TIn, TOut>(this IDataFeed<TIn> feed, Func<TIn, TOut> selector)
		{
			Ensure.NotNull(feed, nameof(feed));
			Ensure.NotNull(selector, nameof(selector));
			return new SelectDataFeed<TIn, TOut>(feed, selector);
		}

		private sealed class SelectDataFeed<TIn, TOut> : IDataFeed<TOut>
		{
			private readonly IDataFeed<TIn> _source;

			private readonly Func<TIn, TOut> _selector;

			public SelectDataFeed(IDataFeed<TIn> source, Func<TIn, TOut> selector)
			{
				_source = source;
				_selector = selector;
			}

			public TOut GetValue() => _selector(_source.GetValue());

			public IDisposable Subscribe(IObserver<TOut> observer)
			{
				Ensure.NotNull(observer, nameof(observer));
				return _source.Subscribe(new SelectObserver(observer, _selector));
			}

			private sealed class SelectObserver : IObserver<TIn>
			{
				private readonly IObserver<TOut> _target;

				private readonly Func<TIn, TOut> _selector;

				public SelectObserver(IObserver<TOut> target, Func<TIn, TOut> selector)
				{
					_target = target;
					_selector = selector;
				}

				public void OnCompleted() => _target.OnCompleted();

				public void OnError(Exception error) => _target.OnError(error);

				public void OnNext(TIn value) => _target.OnNext(_selector(value));
			}
		}
	}
}
