using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataAccess;

namespace PrideZa.PropertyGrid.Validation
{
	/// <summary>
	/// A validator registered on the grid. A disabled validator is skipped.
	/// </summary>
	public interface IPropertyValidator
	{
		bool IsEnabled(IPropertyServiceContext context);
	}

	/// <summary>
	/// Checks a value before it is written. Null means the validator has nothing to say about
	/// this property; an invalid result refuses the value.
	/// </summary>
	public interface IPropertyValueValidator : IPropertyValidator
	{
		ValidationResult? Validate(IPropertyServiceContext context, Property property, object? value);
	}
}
