/*
 * One selectable option, pairing a value with what is displayed for it.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace PrideZa.PropertyGrid.Types
{
	public class RadioButtonsPropertyOption<TValueType, TDisplayValue> : IEquatable<RadioButtonsPropertyOption<TValueType, TDisplayValue>>
	{
		public TValueType Value { get; }

		public TDisplayValue DisplayValue { get; }


		public RadioButtonsPropertyOption(
			TValueType value,
			TDisplayValue displayValue)
		{
			Value = value;
			DisplayValue = displayValue;
		}

		/// <summary>
		/// Equality looks only at Value, so two options with equal values but different display
		/// values are equal.
		/// </summary>
		public bool Equals(RadioButtonsPropertyOption<TValueType, TDisplayValue>? other)
			=> EqualityComparer<TValueType>.Default.Equals(Value, other!.Value);

		public override string? ToString()
		{
			return DisplayValue!.ToString();
		}
	}
}
