using PrideZa.PropertyGrid.Mutators;
using PrideZa.PropertyGrid.Presentation;
using PrideZa.PropertyGrid.Validation;

namespace PrideZa.PropertyGrid.Builder
{
	/// <summary>
	/// Where resources register presenters, mutators and validators for every grid made.
	/// </summary>
	public interface IPropertyGridRepository
	{
		void Add(IPresenterBuilder presenterBuilder, int priority = int.MinValue);

		void Add(IPropertyMutator mutator, int priority = int.MinValue);

		void Add(IPropertyValidator validator, int priority = int.MinValue);
	}

	/// <summary>
	/// Declares groups and properties of any types.
	/// </summary>
	public interface IPropertyGridResource
	{
		void Setup(PGBuilder builder, IPropertyGridRepository repository);
	}

	/// <summary>
	/// Declares the groups and properties shown for objects of type <typeparamref name="T"/>.
	/// </summary>
	public interface IPropertyGridResource<T>
	{
		void Setup(PGBuilder<T> builder, IPropertyGridRepository repository);
	}
}
