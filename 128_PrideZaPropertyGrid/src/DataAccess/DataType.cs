using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.DataAccess
{
	/// <summary>
	/// A kind of edited object; properties are registered per data type. Equal by the CLR type it
	/// stands for.
	/// </summary>
	public sealed class DataType : IEquatable<DataType>
	{
		public Type Type { get; }

		public DataType(Type type)
		{
			Ensure.NotNull(type, nameof(type));
			Type = type;
		}

		public static DataType Of<T>() => new DataType(typeof(T));

		public bool Equals(DataType? other) => other is not null && other.Type == Type;

		public override bool Equals(object? obj) => Equals(obj as DataType);

		public override int GetHashCode() => Type.GetHashCode();

		public override string ToString() => Type.Name;
	}

	/// <summary>
	/// Tells the data types an edited object counts as.
	/// </summary>
	public interface IDataTypeConverter
	{
		IReadOnlyList<DataType> GetDataTypes(object instance);
	}

	/// <summary>
	/// Data types from the CLR type of the object: the type itself, its base types and its
	/// interfaces, so properties registered on a base type or an interface apply too.
	/// </summary>
	public sealed class TypedDataTypeConverter : IDataTypeConverter
	{
		public IReadOnlyList<DataType> GetDataTypes(object instance)
		{
			Ensure.NotNull(instance, nameof(instance));
			var result = new List<DataType>();
			for (Type? type = instance.GetType(); type != null; type = type.BaseType)
				result.Add(new DataType(type));
			result.AddRange(instance.GetType().GetInterfaces().Select(x => new DataType(x)));
			return result;
		}
	}

	/// <summary>
	/// Outcome of writing a value into an object. An immutable object hands back a new instance,
	/// which replaces the old one in the grid.
	/// </summary>
	public sealed class SetResult
	{
		public bool IsSuccess { get; }

		public object? Instance { get; }

		public string? Error { get; }

		private SetResult(bool isSuccess, object? instance, string? error)
		{
			IsSuccess = isSuccess;
			Instance = instance;
			Error = error;
		}

		public static SetResult Success(object instance)
		{
			Ensure.NotNull(instance, nameof(instance));
			return new SetResult(true, instance, null);
		}

		public static SetResult Failure(string error) => new SetResult(false, null, error);
	}

	/// <summary>
	/// Reads and writes the data behind properties.
	/// </summary>
	public interface IDataAccessService
	{
		/// <summary>
		/// Properties registered for <paramref name="type"/>.
		/// </summary>
		IReadOnlyCollection<Property> List(DataType type);

		object? Get(object instance, Property property);

		SetResult Set(object instance, Property property, object? value);
	}

	/// <summary>
	/// How one property of one data type is read and written. A null setter makes the property
	/// read only.
	/// </summary>
	public sealed class PropertyAccessor
	{
		public DataType DataType { get; }

		public Property Property { get; }

		public Func<object, object?> Getter { get; }

		public Func<object, object?, SetResult>? Setter { get; }

		public PropertyAccessor(DataType dataType, Property property, Func<object, object?> getter, Func<object, object?, SetResult>? setter)
		{
			Ensure.NotNull(dataType, nameof(dataType));
			Ensure.NotNull(property, nameof(property));
			Ensure.NotNull(getter, nameof(getter));
			DataType = dataType;
			Property = property;
			Getter = getter;
			Setter = setter;
		}
	}

	/// <summary>
	/// Data access over registered accessors. An object's property is served by the first
	/// accessor, in registration order, whose data type the object is an instance of.
	/// </summary>
	internal sealed class DataAccessService : IDataAccessService
	{
		private readonly List<PropertyAccessor> _accessors = new List<PropertyAccessor>();

		public void Register(PropertyAccessor accessor)
		{
			Ensure.NotNull(accessor, nameof(accessor));
			if (_accessors.Any(x => x.DataType.Equals(accessor.DataType) && x.Property == accessor.Property))
				throw new ArgumentException($"Property '{accessor.Property}' is already registered for {accessor.DataType}.", nameof(accessor));
			_accessors.Add(accessor);
		}

		public IReadOnlyCollection<Property> List(DataType type)
		{
			Ensure.NotNull(type, nameof(type));
			return _accessors.Where(x => x.DataType.Equals(type)).Select(x => x.Property).ToList();
		}

		public bool HasSetter(object instance, Property property) => Find(instance, property).Setter != null;

		public object? Get(object instance, Property property)
		{
			return Find(instance, property).Getter(instance);
		}

		public SetResult Set(object instance, Property property, object? value)
		{
			PropertyAccessor accessor = Find(instance, property);
			if (accessor.Setter == null)
				return SetResult.Failure($"Property '{property}' is read only.");
			return accessor.Setter(instance, value);
		}

		private PropertyAccessor Find(object instance, Property property)
		{
			Ensure.NotNull(instance, nameof(instance));
			Ensure.NotNull(property, nameof(property));
			PropertyAccessor? accessor = _accessors.FirstOrDefault(x => x.Property == property && x.DataType.Type.IsInstanceOfType(instance));
			if (accessor == null)
				throw new ArgumentException($"Property '{property}' is not registered for {instance.GetType().Name}.", nameof(property));
			return accessor;
		}
	}
}
