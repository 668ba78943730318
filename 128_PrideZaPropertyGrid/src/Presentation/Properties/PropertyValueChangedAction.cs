/*
 * Action payloads that carry either one new value or a list of values for a property. Each also
 * carries ForceAnnounce and UpdateValue flags, which default to false.
 */
using System.Collections.Generic;

namespace PrideZa.PropertyGrid.Presentation.Properties
{
	/// <summary>
	/// Represents a user action: value was changed by it.
	/// </summary>
	public class PropertyValueChangedAction<T>
	{

		public T Value { get; }

		public bool ForceAnnounce { get; }

		public bool UpdateValue { get; }


		public PropertyValueChangedAction(T value, bool forceAnnounce = false, bool updateValue = false)
		{
			Value = value;
			ForceAnnounce = forceAnnounce;
			UpdateValue = updateValue;
		}

	}


	public class PropertyValuesChangedAction<T>
	{

		public IReadOnlyList<T> Values { get; }

		public bool ForceAnnounce { get; }

		public bool UpdateValue { get; }


		public PropertyValuesChangedAction(IReadOnlyList<T> values, bool forceAnnounce = false, bool updateValue = false)
		{
			// Values must not be null; the list reference is kept as given, not copied.
			Utils.Ensure.NotNull(values, nameof(values));
			Values = values;
			ForceAnnounce = forceAnnounce;
			UpdateValue = updateValue;
		}

	}

}
