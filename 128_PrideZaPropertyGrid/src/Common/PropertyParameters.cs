/*
 * Holds one property's parameter values in an immutable dictionary keyed by parameter name. Each
 * entry keeps both the parameter key and its value. Set, Remove and Merge return new instances and
 * leave the receiver unchanged. Lookups come in typed and untyped forms, and typed lookups reject
 * stored values of another type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Common
{
	/// <summary>
	/// Immutable set of parameter values of one property, keyed by parameter name. Every Set returns
	/// a new set.
	/// </summary>
	public sealed class PropertyParameters : IEnumerable<KeyValuePair<IParameter, object?>>
	{
		/// <summary>
		/// A single shared instance works because no member changes an existing set.
		/// </summary>
		public static readonly PropertyParameters Empty = new PropertyParameters();

		/// <summary>
		/// Keying by Name means parameters of different T with the same name share one slot. The
		/// stored IParameter is the one most recently set, and enumeration yields it.
		/// </summary>
		private readonly ImmutableDictionary<string, (IParameter Parameter, object? Value)> _values;

		public PropertyParameters()
		{
			_values = ImmutableDictionary<string, (IParameter, object?)>.Empty;
		}

		private PropertyParameters(ImmutableDictionary<string, (IParameter, object?)> values)
		{
			_values = values;
		}

		public int Count => _values.Count;

		public bool Contains(IParameter parameter)
		{
			Ensure.NotNull(parameter, nameof(parameter));
			return _values.ContainsKey(parameter.Name);
		}

		public bool TryGet<T>(Parameter<T> parameter, out T value)
		{
			Ensure.NotNull(parameter, nameof(parameter));
			// A stored value of another type, such as one set through a same-named parameter of
			// different T, makes this lookup fail.
			if (_values.TryGetValue(parameter.Name, out var entry) && entry.Value is T typed)
			{
				value = typed;
				return true;
			}
			// A stored null counts as found only when T admits null. The untyped Set lets null
			// into a bool parameter, and TryGet<bool> then returns false.
			if (_values.TryGetValue(parameter.Name, out entry) && entry.Value is null && default(T) is null)
			{
				value = default!;
				return true;
			}
			value = default!;
			return false;
		}

		public bool TryGet(IParameter parameter, out object? value)
		{
			Ensure.NotNull(parameter, nameof(parameter));
			if (_values.TryGetValue(parameter.Name, out var entry))
			{
				value = entry.Value;
				return true;
			}
			value = null;
			return false;
		}

		public T Get<T>(Parameter<T> parameter, T defaultValue)
		{
			// A missing or mistyped entry yields defaultValue; for example, an absent IsReadOnly
			// with default false gives false.
			return TryGet(parameter, out T value) ? value : defaultValue;
		}

		/// <summary>
		/// Throws when the parameter is not set.
		/// </summary>
		public T Get<T>(Parameter<T> parameter)
		{
			if (TryGet(parameter, out T value))
				return value;
			throw new KeyNotFoundException($"Parameter '{parameter.Name}' is not set.");
		}

		public PropertyParameters Set<T>(Parameter<T> parameter, T value)
		{
			Ensure.NotNull(parameter, nameof(parameter));
			return new PropertyParameters(_values.SetItem(parameter.Name, (parameter, value)));
		}

		public PropertyParameters Set(IParameter parameter, object? value)
		{
			Ensure.NotNull(parameter, nameof(parameter));
			// Null skips the type check, so any parameter can hold null.
			if (value != null && !parameter.ValueType.IsInstanceOfType(value))
				throw new ArgumentException($"Value of type {value.GetType()} does not fit parameter '{parameter.Name}' of type {parameter.ValueType}.", nameof(value));
			return new PropertyParameters(_values.SetItem(parameter.Name, (parameter, value)));
		}

		public PropertyParameters Remove(IParameter parameter)
		{
			Ensure.NotNull(parameter, nameof(parameter));
			// Removing a name that is not present is not an error.
			return new PropertyParameters(_values.Remove(parameter.Name));
		}

		/// <summary>
		/// The values of <paramref name="other"/> win over the values of this set.
		/// </summary>
		public PropertyParameters Merge(PropertyParameters other)
		{
			Ensure.NotNull(other, nameof(other));
			// Returns an existing instance when either side is empty. Otherwise names in other
			// overwrite matches: {display_name:"A", is_readonly:true} merged with
			// {display_name:"B"} gives {display_name:"B", is_readonly:true}.
			if (other._values.Count == 0)
				return this;
			if (_values.Count == 0)
				return other;
			return new PropertyParameters(_values.SetItems(other._values));
		}

		public IEnumerator<KeyValuePair<IParameter, object?>> GetEnumerator()
		{
			// The order follows the immutable dictionary and is not insertion order.
			return _values.Values.Select(x => new KeyValuePair<IParameter, object?>(x.Parameter, x.Value)).GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

		/// <summary>
		/// Lists only names, sorted ordinally, so the text does not depend on the dictionary's
		/// order.
		/// </summary>
		public override string ToString() => string.Join(", ", _values.Keys.OrderBy(x => x, StringComparer.Ordinal));
	}

	/// <summary>
	/// Anything that carries property parameters, such as a presenter state.
	/// </summary>
	public interface IPropertyParametersProvider
	{
		PropertyParameters Parameters { get; }
	}
}
