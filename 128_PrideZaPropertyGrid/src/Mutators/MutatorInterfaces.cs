using System.Collections.Generic;
using System.Collections.Immutable;
using PrideZa.PropertyGrid.Common;

namespace PrideZa.PropertyGrid.Mutators
{
	/// <summary>
	/// Changes a mutator asks for: parameters per property, parameters for all properties, user
	/// data of objects and group metainfo. Property parameters are merged over the current ones.
	/// </summary>
	public interface IPropertyMutatorOutput
	{
		PropertyParameters GetGlobalParametersChanges();

		IEnumerable<(Property, PropertyParameters)> GetParametersChanges();

		IEnumerable<(object, ImmutableDictionary<string, object?>)> GetObjectUserDataChanges();

		IEnumerable<(Group, GroupMetainfo)> GetGroupMetainfoChanges();
	}

	/// <summary>
	/// Changes property parameters in reaction to what happens in the grid. A disabled mutator is
	/// skipped.
	/// </summary>
	public interface IPropertyMutator
	{
		bool IsEnabled(IPropertyServiceContext context);
	}

	/// <summary>
	/// Runs when the grid (re)builds its properties for new objects.
	/// </summary>
	public interface IInitializePropertyMutator : IPropertyMutator
	{
		IPropertyMutatorOutput? OnInitialize(IPropertyServiceContext context);
	}

	/// <summary>
	/// Runs every time the objects or their values are (re)read.
	/// </summary>
	public interface IValuesSetPropertyMutator : IPropertyMutator
	{
		IPropertyMutatorOutput? OnValuesSet(IPropertyServiceContext context);
	}

	/// <summary>
	/// Runs after the value of a property was changed in the grid.
	/// </summary>
	public interface IValuePropertyMutator : IPropertyMutator
	{
		IPropertyMutatorOutput? OnValueChange(IPropertyServiceContext context, Property property);
	}

	/// <summary>
	/// Runs when a signal is raised on the grid.
	/// </summary>
	public interface ISignalPropertyMutator : IPropertyMutator
	{
		IPropertyMutatorOutput? OnSignal(IPropertyServiceContext context, string signal);
	}
}
