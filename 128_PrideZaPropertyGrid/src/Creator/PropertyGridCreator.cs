/*
 * Collects grid resources, presenter builders, mutators and validators, then builds grids from
 * them. Adding a resource runs its Setup at once against a new builder, with this creator as the
 * repository, so mutators a resource enables land in this same list. Create makes a new
 * PropertyGrid, registers a typed converter, commits every builder in order, then registers
 * presenter builders, mutators and validators with their stored priorities.
 */
using System.Collections.Generic;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.Mutators;
using PrideZa.PropertyGrid.Presentation;
using PrideZa.PropertyGrid.Utils;
using PrideZa.PropertyGrid.Validation;

namespace PrideZa.PropertyGrid.Creator;

public class PropertyGridCreator : IPropertyGridCreator, IPropertyGridLibrary, IPropertyGridRepository
{
	private readonly List<PGBuilder> _builders = new List<PGBuilder>();

	private readonly List<(IPresenterBuilder PresenterBuilder, int Priority)> _presenterBuilders = new List<(IPresenterBuilder, int)>();

	private readonly List<(IPropertyMutator Mutator, int Priority)> _mutators = new List<(IPropertyMutator, int)>();

	private readonly List<(IPropertyValidator Validator, int Priority)> _validators = new List<(IPropertyValidator, int)>();

	public void Add(IPropertyGridResource builder)
	{
		Ensure.NotNull(builder, "builder");
		PGBuilder pGBuilder = new PGBuilder();
		// Setup receives this creator as repository, so registrations made during Setup appear
		// before the builder itself is stored.
		builder.Setup(pGBuilder, this);
		_builders.Add(pGBuilder);
	}

	public void Add<T>(IPropertyGridResource<T> builder)
	{
		Ensure.NotNull(builder, "builder");
		PGBuilder<T> pGBuilder = new PGBuilder<T>();
		builder.Setup(pGBuilder, this);
		_builders.Add(pGBuilder);
	}

	/// <summary>
	/// Items added without a priority get int.MinValue, the same value resource adapters use.
	/// </summary>
	public void Add(IPresenterBuilder presenterBuilder, int priority = int.MinValue)
	{
		Ensure.NotNull(presenterBuilder, "presenterBuilder");
		_presenterBuilders.Add((presenterBuilder, priority));
	}

	public void Add(IPropertyMutator mutator, int priority = int.MinValue)
	{
		Ensure.NotNull(mutator, "mutator");
		_mutators.Add((mutator, priority));
	}

	public void Add(IPropertyValidator validator, int priority = int.MinValue)
	{
		Ensure.NotNull(validator, "validator");
		_validators.Add((validator, priority));
	}

	/// <summary>
	/// The copy has its own lists but shares the builder, presenter, mutator and validator objects,
	/// so later Adds to either creator do not affect the other.
	/// </summary>
	public IPropertyGridCreator Copy()
	{
		PropertyGridCreator propertyGridCreator = new PropertyGridCreator();
		propertyGridCreator._builders.AddRange(_builders);
		propertyGridCreator._presenterBuilders.AddRange(_presenterBuilders);
		propertyGridCreator._mutators.AddRange(_mutators);
		propertyGridCreator._validators.AddRange(_validators);
		return propertyGridCreator;
	}

	public IPropertyGrid Create()
	{
		// Every call builds a fresh grid and commits each stored builder into it again.
		PropertyGrid propertyGrid = new PropertyGrid();
		propertyGrid.RegisterDataTypeConverter(new TypedDataTypeConverter());
		foreach (PGBuilder builder in _builders)
		{
			builder.Commit(propertyGrid);
		}
		foreach (var (presenterBuilder2, priority3) in _presenterBuilders)
		{
			propertyGrid.RegisterPresenterBuilder(presenterBuilder2, priority3);
		}
		foreach (var (mutator2, priority2) in _mutators)
		{
			propertyGrid.RegisterPropertyMutator(mutator2, priority2);
		}
		foreach (var (validator2, priority) in _validators)
		{
			propertyGrid.RegisterPropertyValidator(validator2, priority);
		}
		return propertyGrid;
	}
}
