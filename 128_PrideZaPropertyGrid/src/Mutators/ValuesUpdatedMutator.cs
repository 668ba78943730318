using PrideZa.PropertyGrid.Common;

namespace PrideZa.PropertyGrid.Mutators
{
	/// <summary>
	/// Base of mutators that recompute the same thing whenever values may have changed: on
	/// initialization, when values are set and after each value change, all through
	/// <see cref="Mutate"/>.
	/// </summary>
	public abstract class ValuesUpdatedMutator : IInitializePropertyMutator, IValuesSetPropertyMutator, IValuePropertyMutator
	{
		public virtual bool IsEnabled(IPropertyServiceContext context) => true;

		public IPropertyMutatorOutput? OnInitialize(IPropertyServiceContext context) => Mutate(context);

		public IPropertyMutatorOutput? OnValuesSet(IPropertyServiceContext context) => Mutate(context);

		public IPropertyMutatorOutput? OnValueChange(IPropertyServiceContext context, Property property) => Mutate(context);

		protected abstract IPropertyMutatorOutput Mutate(IPropertyServiceContext context);
	}
}
