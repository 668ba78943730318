/*
 * Two bases for mutators that react to initialization and to property value changes; they differ
 * only in when they are enabled. Initialization walks every property in the context, gathers the
 * non-null parameters from the OnInitialize hook, and always returns an output. A value change
 * asks OnPropertyValueChange about just the changed property. It returns a one-entry output, or
 * null when the hook returns null. Both hooks return null by default.
 */
using System.Linq;

using PrideZa.PropertyGrid.Common;

namespace PrideZa.PropertyGrid.Mutators
{
	///<inheritdoc cref="IValuePropertyMutator" />
	public abstract class ValuePropertyMutator : IInitializePropertyMutator, IValuePropertyMutator
	{
		///<inheritdoc cref="IPropertyMutator"/>
		public virtual bool IsEnabled(IPropertyServiceContext context)
		{
			// Always enabled, whatever the context holds.
			return true;
		}

		///<inheritdoc cref="IInitializePropertyMutator"/>
		public IPropertyMutatorOutput? OnInitialize(IPropertyServiceContext context)
		{
			PropertyMutatorOutput output = new PropertyMutatorOutput();

			foreach ((Property property, PropertyState state) in context.Properties)
			{
				PropertyParameters? parameters = OnInitialize(property, state);
				if (parameters != null)
					output.Modify(property, parameters);
			}

			return output;
		}

		///<inheritdoc cref="IValuePropertyMutator"/>
		public IPropertyMutatorOutput? OnValueChange(IPropertyServiceContext context, Property property)
		{
			// Only the changed property reaches the hook, with its state read from the context
			// through the indexer.
			PropertyParameters? parameters = OnPropertyValueChange(property, context.Properties[property]);
			// A null from the hook returns null here, while OnInitialize returns an output object
			// even when it holds no changes.
			if (parameters == null)
				return null;

			return new PropertyMutatorOutput((property, parameters));
		}

		///<inheritdoc cref="IInitializePropertyMutator"/>
		protected virtual PropertyParameters? OnInitialize(Property property, PropertyState state) => null;

		///<inheritdoc cref="IValuePropertyMutator"/>
		protected virtual PropertyParameters? OnPropertyValueChange(Property property, PropertyState state) => null;
	}

	///<inheritdoc cref="ValuePropertyMutator"/>
	public abstract class ValuePropertyMutator<T> : IInitializePropertyMutator, IValuePropertyMutator
	{
		///<inheritdoc cref="IPropertyMutator"/>
		public virtual bool IsEnabled(IPropertyServiceContext context)
		{
			// Enabled when at least one object in the context is a T or derives from it, because
			// OfType filters by runtime type. An empty Objects sequence disables the mutator.
			return context.Objects.OfType<T>().Any();
		}

		///<inheritdoc cref="IInitializePropertyMutator"/>
		public IPropertyMutatorOutput? OnInitialize(IPropertyServiceContext context)
		{
			PropertyMutatorOutput output = new PropertyMutatorOutput();

			foreach ((Property property, PropertyState state) in context.Properties)
			{
				PropertyParameters? parameters = OnInitialize(property, state);
				if (parameters != null)
					output.Modify(property, parameters);
			}

			return output;
		}

		///<inheritdoc cref="IValuePropertyMutator"/>
		public IPropertyMutatorOutput? OnValueChange(IPropertyServiceContext context, Property property)
		{
			PropertyParameters? parameters = OnPropertyValueChange(property, context.Properties[property]);
			if (parameters == null)
				return null;

			return new PropertyMutatorOutput((property, parameters));
		}

		///<inheritdoc cref="IInitializePropertyMutator"/>
		protected virtual PropertyParameters? OnInitialize(Property property, PropertyState state) => null;

		///<inheritdoc cref="IValuePropertyMutator"/>
		protected virtual PropertyParameters? OnPropertyValueChange(Property property, PropertyState state) => null;
	}
}
