/*
 * Sets IsReadOnly to true in the parameters it returns for each property it initializes.
 */
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Mutators;

namespace PrideZa.PropertyGrid.Creator;

public class ReadonlyMutator : ValuePropertyMutator
{
	protected override PropertyParameters OnInitialize(Property property, PropertyState state)
	{
		return state.Parameters.Set(PropertyParameter.IsReadOnly, value: true);
	}
}
