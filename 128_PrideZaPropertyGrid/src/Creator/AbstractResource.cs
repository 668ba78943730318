/*
 * Base for a resource that configures the grid for objects of type TType and can hook into
 * mutation events. A subclass calls the Enable methods, typically from Setup, to register an
 * adapter at priority int.MinValue; each adapter forwards its event to one overridable Mutate
 * hook, whose default returns null. Adapters are enabled only when the current objects include a
 * TType instance.
 */
using System.Linq;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Mutators;

namespace PrideZa.PropertyGrid.Creator;

public abstract class AbstractResource<TType> : IPropertyGridResource<TType>
{
	public abstract void Setup(PGBuilder<TType> builder, IPropertyGridRepository repository);

	protected void EnableInitialize(IPropertyGridRepository repository)
	{
		// The adapter holds this resource and calls MutateOnInitialize when the grid initializes.
		repository.Add(new InitializeMutator(this), int.MinValue);
	}

	protected void EnableValuesSetMutator(IPropertyGridRepository repository)
	{
		repository.Add(new ValuesSetMutator(this), int.MinValue);
	}

	protected void EnableValueChangeMutator(IPropertyGridRepository repository)
	{
		repository.Add(new ValueChangeMutator(this), int.MinValue);
	}

	protected void EnableUpdateMutator(IPropertyGridRepository repository)
	{
		// One adapter routes both initialize and values-set events to MutateOnUpdated, so an
		// override runs on either event.
		repository.Add(new UpdateMutator(this), int.MinValue);
	}

	/// <summary>
	/// Returning null, as all defaults here do, produces no mutator output for that event.
	/// </summary>
	protected virtual IPropertyMutatorOutput? MutateOnInitialize(IPropertyServiceContext context)
	{
		return null;
	}

	protected virtual IPropertyMutatorOutput? MutateOnValuesSet(IPropertyServiceContext context)
	{
		return null;
	}

	protected virtual IPropertyMutatorOutput? MutateOnValueChange(IPropertyServiceContext context, Property property)
	{
		return null;
	}

	protected virtual IPropertyMutatorOutput? MutateOnUpdated(IPropertyServiceContext context)
	{
		return null;
	}

	private sealed class InitializeMutator : IInitializePropertyMutator, IPropertyMutator
	{
		private readonly AbstractResource<TType> _resource;

		internal InitializeMutator(AbstractResource<TType> resource)
		{
			_resource = resource;
		}

		public bool IsEnabled(IPropertyServiceContext context)
		{
			// Any means one matching object is enough: for objects { a TType instance, a string }
			// the adapter is enabled, while an empty object list disables it.
			return context.Objects.Any((object x) => x is TType);
		}

		public IPropertyMutatorOutput? OnInitialize(IPropertyServiceContext context)
		{
			return _resource.MutateOnInitialize(context);
		}
	}

	private sealed class ValuesSetMutator : IValuesSetPropertyMutator, IPropertyMutator
	{
		private readonly AbstractResource<TType> _resource;

		internal ValuesSetMutator(AbstractResource<TType> resource)
		{
			_resource = resource;
		}

		public bool IsEnabled(IPropertyServiceContext context)
		{
			return context.Objects.Any((object x) => x is TType);
		}

		public IPropertyMutatorOutput? OnValuesSet(IPropertyServiceContext context)
		{
			return _resource.MutateOnValuesSet(context);
		}
	}

	private sealed class ValueChangeMutator : IValuePropertyMutator, IPropertyMutator
	{
		private readonly AbstractResource<TType> _resource;

		internal ValueChangeMutator(AbstractResource<TType> resource)
		{
			_resource = resource;
		}

		public bool IsEnabled(IPropertyServiceContext context)
		{
			return context.Objects.Any((object x) => x is TType);
		}

		public IPropertyMutatorOutput? OnValueChange(IPropertyServiceContext context, Property property)
		{
			return _resource.MutateOnValueChange(context, property);
		}
	}

	/// <summary>
	/// Implementing both interfaces is what lets one instance receive both events that
	/// MutateOnUpdated handles.
	/// </summary>
	private sealed class UpdateMutator : IInitializePropertyMutator, IPropertyMutator, IValuesSetPropertyMutator
	{
		private readonly AbstractResource<TType> _resource;

		internal UpdateMutator(AbstractResource<TType> resource)
		{
			_resource = resource;
		}

		public bool IsEnabled(IPropertyServiceContext context)
		{
			return context.Objects.Any((object x) => x is TType);
		}

		public IPropertyMutatorOutput? OnInitialize(IPropertyServiceContext context)
		{
			return _resource.MutateOnUpdated(context);
		}

		public IPropertyMutatorOutput? OnValuesSet(IPropertyServiceContext context)
		{
			return _resource.MutateOnUpdated(context);
		}
	}
}
