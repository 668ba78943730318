/*
 * Applies presenter actions to a property. Single-value and multi-value changes can update the
 * local state and are always reported to the property's actions. Validation results are only
 * reported. Any other action leaves the state untouched.
 */
using PrideZa.PropertyGrid.Core.Properties;

namespace PrideZa.PropertyGrid.Presentation.Properties
{
	internal class PropertyPresenterStateReducer<T>
	{
		private readonly IPropertyActions<T> _propertyActions;

		internal PropertyPresenterStateReducer(IPropertyActions<T> propertyActions)
		{
			_propertyActions = propertyActions;
		}

		public PropertyPresenterState<T> Invoke(PropertyPresenterState<T> state, object? action)
		{
			switch (action)
			{
				case PropertyValueChangedAction<T> valueChanged:
				{
					T value = valueChanged.Value;
					// When UpdateValue is false the state keeps its old value, and only the report
					// below goes out.
					if (valueChanged.UpdateValue)
						state = state.WithPropertyValue(state.PropertyValue.WithValue(value));
					// Reported after any local update, with ForceAnnounce passed through
					// unchanged.
					_propertyActions.ValueChanged(value, valueChanged.ForceAnnounce);
					break;
				}
				case PropertyValuesChangedAction<T> valuesChanged:
				{
					System.Collections.Generic.IReadOnlyList<T> values = valuesChanged.Values;
					if (valuesChanged.UpdateValue)
						state = state.WithPropertyValue(state.PropertyValue.WithValues(values));
					_propertyActions.ValuesChanged(values, valuesChanged.ForceAnnounce);
					break;
				}
				case PropertyValidatedAction validated:
					_propertyActions.ValidationChanged(validated.Validation);
					break;
			}
			return state;
		}
	}
}
