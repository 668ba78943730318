/*
 * Gives property services one view over the grid state, the current change scope and the data
 * access service. Objects, Properties and ObjectData read straight through the State passed in, so
 * they reflect that instance, and List, Get and Set forward unchanged to the data access service.
 */
using System.Collections.Generic;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataAccess;

namespace PrideZa.PropertyGrid.Core;

internal class PropertyServiceContext : IPropertyServiceContextUnsafe, IPropertyServiceContext
{
	private readonly State _state;

	private readonly IPropertyChangeScope _scope;

	private readonly IDataAccessService _dataAccessService;

	public IReadOnlyList<object> Objects => _state.Objects;

	public IReadOnlyDictionary<Property, PropertyState> Properties => _state.Properties;

	public IReadOnlyList<ObjectData> ObjectData => _state.ObjectData;

	public IPropertyChangeScope Scope => _scope;

	public IDataAccessService DataAccessService => _dataAccessService;

	/// <summary>
	/// Core code reaches the underlying State here; it is not part of either public interface.
	/// </summary>
	internal State State => _state;

	internal PropertyServiceContext(State state, IPropertyChangeScope scope, IDataAccessService dataAccessContext)
	{
		_state = state;
		_scope = scope;
		_dataAccessService = dataAccessContext;
	}

	public IReadOnlyCollection<Property> List(DataType type)
	{
		return _dataAccessService.List(type);
	}

	public object? Get(object instance, Property property)
	{
		return _dataAccessService.Get(instance, property);
	}

	public SetResult Set(object instance, Property property, object? value)
	{
		return _dataAccessService.Set(instance, property, value);
	}
}
