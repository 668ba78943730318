/*
 * Base for mutators that react to named signals. OnInitialize and OnSignal both walk every
 * property in the context, ask a per-property hook for new parameters, and gather the non-null
 * results into one output. Subclasses override IsSignalSupported to filter signals and override
 * the two protected hooks to produce parameters. Both hooks return null by default, so the output
 * then holds no changes.
 */
using PrideZa.PropertyGrid.Common;

namespace PrideZa.PropertyGrid.Mutators
{
	///<inheritdoc cref="ISignalPropertyMutator"/>
	public abstract class SignalPropertyMutator : IInitializePropertyMutator, ISignalPropertyMutator
	{
		///<inheritdoc cref="IPropertyMutator"/>
		public virtual bool IsEnabled(IPropertyServiceContext context)
		{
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

		///<inheritdoc cref="ISignalPropertyMutator"/>
		protected abstract bool IsSignalSupported(string signal);

		///<inheritdoc cref="ISignalPropertyMutator"/>
		public IPropertyMutatorOutput? OnSignal(IPropertyServiceContext context, string signal)
		{
			// An unsupported signal returns null, not an empty output. The signal name is not
			// passed to the per-property hook; only this filter sees it.
			if (!IsSignalSupported(signal))
				return null;

			PropertyMutatorOutput output = new PropertyMutatorOutput();

			foreach ((Property property, PropertyState state) in context.Properties)
			{
				PropertyParameters? parameters = OnSignal(property, state);
				if (parameters != null)
					output.Modify(property, parameters);
			}

			return output;
		}

		///<inheritdoc cref="IInitializePropertyMutator"/>
		protected virtual PropertyParameters? OnInitialize(Property property, PropertyState state) => null;

		///<inheritdoc cref="ISignalPropertyMutator"/>
		protected virtual PropertyParameters? OnSignal(Property property, PropertyState state) => null;
	}
}
