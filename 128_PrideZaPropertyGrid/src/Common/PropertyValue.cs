using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Common
{
	/// <summary>
	/// The value of a property over all edited objects: one entry per object, in object order.
	/// </summary>
	public abstract class PropertyValue
	{
		/// <summary>
		/// The type the values are presented as.
		/// </summary>
		public abstract Type DataType { get; }

		public abstract IReadOnlyList<object?> BoxedValues { get; }

		public int Count => BoxedValues.Count;

		/// <summary>
		/// True when the objects hold different values.
		/// </summary>
		public bool IsMixedValues
		{
			get
			{
				IReadOnlyList<object?> values = BoxedValues;
				for (int i = 1; i < values.Count; i++)
				{
					if (!Equals(values[0], values[i]))
						return true;
				}
				return false;
			}
		}

		/// <summary>
		/// The same values typed as <typeparamref name="T"/>; throws when a value is not a T.
		/// </summary>
		public PropertyValue<T> ToTyped<T>()
		{
			if (this is PropertyValue<T> typed)
				return typed;
			return new PropertyValue<T>(BoxedValues.Select(x => x is null ? default! : (T)x));
		}

		/// <summary>
		/// Builds a <see cref="PropertyValue{T}"/> with T = <paramref name="dataType"/>.
		/// </summary>
		public static PropertyValue Create(Type dataType, IEnumerable<object?> values)
		{
			Ensure.NotNull(dataType, nameof(dataType));
			Ensure.NotNull(values, nameof(values));
			MethodInfo method = typeof(PropertyValue).GetMethod(nameof(CreateTyped), BindingFlags.NonPublic | BindingFlags.Static)!;
			return (PropertyValue)method.MakeGenericMethod(dataType).Invoke(null, new object[] { values.ToList() })!;
		}

		private static PropertyValue CreateTyped<T>(List<object?> values)
		{
			return new PropertyValue<T>(values.Select(x => x is null ? default! : (T)x));
		}
	}

	/// <summary>
	/// Typed value of a property over all edited objects.
	/// </summary>
	public sealed class PropertyValue<T> : PropertyValue, IEquatable<PropertyValue<T>>
	{
		private IReadOnlyList<object?>? _boxed;

		public IReadOnlyList<T> Values { get; }

		public override Type DataType => typeof(T);

		public override IReadOnlyList<object?> BoxedValues => _boxed ??= Values.Select(x => (object?)x).ToList();

		/// <summary>
		/// The value when all objects agree, otherwise default.
		/// </summary>
		public T SingleValue => Values.Count > 0 && !IsMixedValues ? Values[0] : default!;

		public PropertyValue(IEnumerable<T> values)
		{
			Ensure.NotNull(values, nameof(values));
			Values = values.ToList();
		}

		public PropertyValue(T value) : this(new[] { value })
		{
		}

		/// <summary>
		/// Every object gets <paramref name="value"/>.
		/// </summary>
		public PropertyValue<T> WithValue(T value)
		{
			return new PropertyValue<T>(Enumerable.Repeat(value, Math.Max(1, Values.Count)));
		}

		public PropertyValue<T> WithValues(IReadOnlyList<T> values)
		{
			return new PropertyValue<T>(values);
		}

		public bool Equals(PropertyValue<T>? other)
		{
			if (other is null)
				return false;
			return Values.SequenceEqual(other.Values);
		}

		public override bool Equals(object? obj) => Equals(obj as PropertyValue<T>);

		public override int GetHashCode()
		{
			var hash = new HashCode();
			foreach (T value in Values)
				hash.Add(value);
			return hash.ToHashCode();
		}

		public override string ToString() => IsMixedValues ? "(mixed)" : SingleValue?.ToString() ?? string.Empty;
	}

	public static class PropertyValueExtensions
	{
		/// <summary>
		/// Maps every value through <paramref name="selector"/>.
		/// </summary>
		public static PropertyValue<TOut> Select<TIn, TOut>(this PropertyValue<TIn> value, Func<TIn, TOut> selector)
		{
			Ensure.NotNull(value, nameof(value));
			Ensure.NotNull(selector, nameof(selector));
			return new PropertyValue<TOut>(value.Values.Select(selector));
		}
	}
}
