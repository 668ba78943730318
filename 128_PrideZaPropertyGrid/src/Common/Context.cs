using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Common
{
	/// <summary>
	/// One edited object with its data types and the user data mutators attached to it.
	/// </summary>
	public sealed class ObjectData
	{
		public object Object { get; }

		public IReadOnlyList<DataType> DataTypes { get; }

		public ImmutableDictionary<string, object?> UserData { get; }

		public ObjectData(object obj, IReadOnlyList<DataType> dataTypes, ImmutableDictionary<string, object?>? userData = null)
		{
			Ensure.NotNull(obj, nameof(obj));
			Ensure.NotNull(dataTypes, nameof(dataTypes));
			Object = obj;
			DataTypes = dataTypes;
			UserData = userData ?? ImmutableDictionary<string, object?>.Empty;
		}

		public ObjectData WithUserData(ImmutableDictionary<string, object?> userData) => new ObjectData(Object, DataTypes, userData);

		public ObjectData WithObject(object obj) => new ObjectData(obj, DataTypes, UserData);
	}

	/// <summary>
	/// Key-value bag living for one change (one set of objects, one value change or one signal).
	/// </summary>
	public interface IPropertyChangeScope
	{
		object? Get(string key, object? defaultValue = null);

		bool TryGet(string key, out object? value);

		void Set(string key, object? value);
	}

	/// <summary>
	/// What mutators and validators see of the grid: the edited objects and the state of every
	/// property.
	/// </summary>
	public interface IPropertyServiceContext
	{
		IReadOnlyList<object> Objects { get; }

		IReadOnlyDictionary<Property, PropertyState> Properties { get; }

		IReadOnlyList<ObjectData> ObjectData { get; }

		IPropertyChangeScope Scope { get; }
	}

	/// <summary>
	/// The context with direct access to the data behind the properties.
	/// </summary>
	public interface IPropertyServiceContextUnsafe : IPropertyServiceContext
	{
		IDataAccessService DataAccessService { get; }

		IReadOnlyCollection<Property> List(DataType type);

		object? Get(object instance, Property property);

		SetResult Set(object instance, Property property, object? value);
	}

	public static class PropertyServiceContextExtensions
	{
		/// <summary>
		/// The edited objects that are a <typeparamref name="T"/>.
		/// </summary>
		public static IEnumerable<T> GetObjects<T>(this IPropertyServiceContext context)
		{
			Ensure.NotNull(context, nameof(context));
			return context.Objects.OfType<T>();
		}
	}
}
