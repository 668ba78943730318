using System;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Common
{
	/// <summary>
	/// A key of a property parameter, with the type of the value stored under it.
	/// </summary>
	public interface IParameter
	{
		string Name { get; }

		Type ValueType { get; }
	}

	/// <summary>
	/// Typed key of a property parameter. Two parameters with the same name are the same key.
	/// </summary>
	public sealed class Parameter<T> : IParameter, IEquatable<Parameter<T>>
	{
		public string Name { get; }

		public Type ValueType => typeof(T);

		public Parameter(string name)
		{
			Ensure.NotEmpty(name, nameof(name));
			Name = name;
		}

		public bool Equals(Parameter<T>? other) => other is not null && other.Name == Name;

		public override bool Equals(object? obj) => obj is IParameter p && p.Name == Name;

		public override int GetHashCode() => Name.GetHashCode();

		public override string ToString() => Name;
	}
}
