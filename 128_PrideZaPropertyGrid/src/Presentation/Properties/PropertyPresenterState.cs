/*
 * Immutable view of one property for the presenter. It holds the value, the validation errors and
 * the parameter set. The constructor reads the display name, tooltips, read-only flag and
 * visibility from the parameters once, passing a default to each lookup. The With methods build a
 * new state around another value, which may be of another type, and keep the same parameters and
 * errors.
 */
using System.Collections.Generic;

using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Presentation.Properties
{
	public sealed class PropertyPresenterState<T> : IPropertyParametersProvider
	{
		public PropertyValue<T> PropertyValue { get; }
		public IReadOnlyList<ValidationError> ValidationErrors { get; }
		public PropertyParameters Parameters { get; }
		public string DisplayName { get; }
		public object Tooltip { get; }
		public object ControlTooltip { get; }
		public bool IsReadOnly { get; }
		public bool IsVisible { get; }

		public PropertyPresenterState(PropertyValue<T> propertyValue, PropertyParameters parameters, IReadOnlyList<ValidationError> validationErrors)
		{
			Ensure.NotNull(propertyValue, nameof(propertyValue));
			Ensure.NotNull(parameters, nameof(parameters));

			PropertyValue = propertyValue;
			ValidationErrors = validationErrors;
			Parameters = parameters;

			DisplayName = Parameters.Get(PropertyParameter.DisplayName, string.Empty);
			Tooltip = Parameters.Get(PropertyParameter.LabelTooltip, (object)string.Empty);
			ControlTooltip = Parameters.Get(PropertyParameter.ControlTooltip, (object)string.Empty);
			// NeverReadOnly overrides IsReadOnly. For example, NeverReadOnly true with IsReadOnly
			// true gives an editable property. The result is read-only only when NeverReadOnly is
			// false and IsReadOnly is true.
			IsReadOnly = !Parameters.Get(PropertyParameter.NeverReadOnly, false) && Parameters.Get(PropertyParameter.IsReadOnly, false);
			IsVisible = PGVisibilityHelper.IsVisible(Parameters.Get(PropertyParameter.Visibility, PGVisibilityHelper.Visible));
		}

		public PropertyPresenterState<T> WithPropertyValue(PropertyValue<T> propertyValue)
		{
			return new PropertyPresenterState<T>(propertyValue, Parameters, ValidationErrors);
		}

		public PropertyPresenterState<T2> WithPropertyValue<T2>(PropertyValue<T2> propertyValue)
		{
			return new PropertyPresenterState<T2>(propertyValue, Parameters, ValidationErrors);
		}
	}
}
