using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Common
{
	/// <summary>
	/// Validation state of a property: the last result and, when a value was refused, that value.
	/// </summary>
	public sealed class PropertyValidation
	{
		public static readonly PropertyValidation None = new PropertyValidation(ValidationResult.Valid, null);

		public ValidationResult Result { get; }

		/// <summary>
		/// The value that was refused; null when the result is valid.
		/// </summary>
		public object? RejectedValue { get; }

		public bool IsValid => Result.IsValid;

		public PropertyValidation(ValidationResult result, object? rejectedValue)
		{
			Ensure.NotNull(result, nameof(result));
			Result = result;
			RejectedValue = rejectedValue;
		}

		public ValidationResult ToValidationResult() => Result;
	}

	/// <summary>
	/// State of one property in the grid: its value over the objects, its parameters after all
	/// mutators ran, and its validation. Immutable.
	/// </summary>
	public sealed class PropertyState : IPropertyParametersProvider
	{
		public PropertyValue Value { get; }

		public PropertyParameters Parameters { get; }

		public PropertyValidation Validation { get; }

		public PropertyState(PropertyValue value, PropertyParameters parameters, PropertyValidation? validation = null)
		{
			Ensure.NotNull(value, nameof(value));
			Ensure.NotNull(parameters, nameof(parameters));
			Value = value;
			Parameters = parameters;
			Validation = validation ?? PropertyValidation.None;
		}

		public PropertyState WithValue(PropertyValue value) => new PropertyState(value, Parameters, Validation);

		public PropertyState WithParameters(PropertyParameters parameters) => new PropertyState(Value, parameters, Validation);

		public PropertyState WithValidation(PropertyValidation validation) => new PropertyState(Value, Parameters, validation);

		public bool IsReadOnly => !Parameters.Get(PropertyParameter.NeverReadOnly, false) && Parameters.Get(PropertyParameter.IsReadOnly, false);

		public bool IsVisible => PGVisibilityHelper.IsVisible(Parameters.Get(PropertyParameter.Visibility, PGVisibilityHelper.Visible));
	}
}
