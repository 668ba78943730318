using System.Collections.Generic;
using System.Collections.Immutable;

using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Mutators
{
	///<inheritdoc cref="IPropertyMutatorOutput"/>
	public class PropertyMutatorOutput : IPropertyMutatorOutput
	{
		/// <summary>
		/// List of property changes.
		/// </summary>
		private readonly List<(Property, PropertyParameters)> _changes = new();

		/// <summary>
		/// Global property changes.
		/// </summary>
		private PropertyParameters _globalChanges = new();

		/// <summary>
		/// User data changes.
		/// </summary>
		private readonly List<(object, ImmutableDictionary<string, object?>)> _userDataChanges = new();

		/// <summary>
		/// Group metainfo changes.
		/// </summary>
		private readonly List<(Group, GroupMetainfo)> _groupChanges = new();

		/// <summary>
		/// Create a PropertyMutatorOutput with no changes.
		/// </summary>
		public PropertyMutatorOutput()
		{
		}

		/// <summary>
		/// Create a PropertyMutatorOutput containing a set of changes.
		/// </summary>
		/// <param name="changes">The changes to perform on the property grid.</param>
		public PropertyMutatorOutput(params (Property, PropertyParameters)[] changes) : this((IEnumerable<(Property, PropertyParameters)>)changes)
		{
		}

		/// <summary>
		/// Create a PropertyMutatorOutput containing a set of changes.
		/// </summary>
		/// <param name="changes">The changes to perform on the property grid.</param>
		public PropertyMutatorOutput(IEnumerable<(Property, PropertyParameters)> changes)
		{
			Ensure.NotNull(changes, nameof(changes));
			// Copies the sequence into a new list, so later Modify calls append to the copy, not
			// to the caller's array.
			_changes = new List<(Property, PropertyParameters)>(changes);
		}

		/// <summary>
		/// Modify the parameters of a property.
		/// </summary>
		/// <param name="property">The property to modify.</param>
		/// <param name="parameters">Parameters that will be present in the property descriptor.</param>
		public void Modify(Property property, PropertyParameters parameters)
		{
			Ensure.NotNull(property, nameof(property));
			Ensure.NotNull(parameters, nameof(parameters));
			// Entries are kept in call order. The same property may appear more than once, because
			// nothing here merges entries.
			_changes.Add((property, parameters));
		}

		/// <summary>
		/// Global changes go into one parameter set, separate from per-property entries. Each call
		/// stores back the set that Set returns.
		/// </summary>
		public void ModifyAll(IParameter parameter, object value)
		{
			_globalChanges = _globalChanges.Set(parameter, value);
		}

		public void ModifyAll<T>(Parameter<T> parameter, T value)
		{
			_globalChanges = _globalChanges.Set(parameter, value);
		}

		/// <summary>
		/// Set user data of an object.
		/// </summary>
		public void SetUserData(object obj, ImmutableDictionary<string, object?> userData)
		{
			Ensure.NotNull(obj, nameof(obj));
			Ensure.NotNull(userData, nameof(userData));
			_userDataChanges.Add((obj, userData));
		}

		/// <summary>
		/// Modify the metainfo of a group.
		/// </summary>
		/// <param name="group">Group to modify.</param>
		/// <param name="metainfo">New group metainfo.</param>
		public void ModifyGroup(Group group, GroupMetainfo metainfo)
		{
			Ensure.NotNull(group, nameof(group));
			Ensure.NotNull(metainfo, nameof(metainfo));

			_groupChanges.Add((group, metainfo));
		}

		///<inheritdoc cref="IPropertyMutatorOutput"/>
		public PropertyParameters GetGlobalParametersChanges()
		{
			return _globalChanges;
		}

		///<inheritdoc cref="IPropertyMutatorOutput"/>
		public IEnumerable<(Property, PropertyParameters)> GetParametersChanges()
		{
			// Returns the backing list itself, so entries added later also appear through it.
			return _changes;
		}

		///<inheritdoc cref="IPropertyMutatorOutput"/>
		public IEnumerable<(object, ImmutableDictionary<string, object?>)> GetObjectUserDataChanges()
		{
			return _userDataChanges;
		}

		///<inheritdoc cref="IPropertyMutatorOutput"/>
		public IEnumerable<(Group, GroupMetainfo)> GetGroupMetainfoChanges()
		{
			return _groupChanges;
		}
	}
}
