/*
 * Immutable radio-button property values made of a list of options plus the selected one. The
 * two-parameter variant pairs each option value with a display value produced by a compiled
 * expression, and compares options by both. The one-parameter variant holds raw values only.
 * Changing the selection goes through CreateCopyWithSelectedOption, which builds a new instance
 * over a copy of the option list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace PrideZa.PropertyGrid.Types
{

	public class RadioButtonsPropertyValue<TValueType, TDisplayValue> : IEquatable<RadioButtonsPropertyValue<TValueType, TDisplayValue>>
	{

		public RadioButtonsPropertyOption<TValueType, TDisplayValue> SelectedOption { get; }

		public IReadOnlyList<RadioButtonsPropertyOption<TValueType, TDisplayValue>> Options { get; }

		/// <summary>
		/// Creates a new RadioButtonsPropertyValue.
		/// </summary>
		/// <param name="selectedValue">Selected option value.</param>
		/// <param name="options">Possible options.</param>
		/// <param name="displayFunction">A function for display the value: e.g. <code>v => v.ToString()</code></param>
		public RadioButtonsPropertyValue(
			TValueType selectedValue,
			IEnumerable<TValueType> options,
			Expression<Func<TValueType, TDisplayValue>> displayFunction)
		{
			if (options == null) throw new ArgumentNullException(nameof(options));

			// The expression is compiled on every construction and called once per option, in
			// input order.
			Func<TValueType, TDisplayValue> createDisplayValue = displayFunction.Compile();

			Options = options
				.Select(e => new RadioButtonsPropertyOption<TValueType, TDisplayValue>(e, createDisplayValue(e)))
				.ToList();

			// The selection is the first option whose value equals selectedValue; if none matches,
			// it is null.
			SelectedOption = Options.FirstOrDefault(e => EqualityComparer<TValueType>.Default.Equals(e.Value, selectedValue));

		}

		public RadioButtonsPropertyValue(
			RadioButtonsPropertyOption<TValueType, TDisplayValue> selectedOption,
			IEnumerable<RadioButtonsPropertyOption<TValueType, TDisplayValue>> options)
		{
			if (options == null) throw new ArgumentNullException(nameof(options));

			Options = options.ToList();

			// The given option is kept as is; it is not checked against the list.
			SelectedOption = selectedOption;
		}

		public RadioButtonsPropertyValue<TValueType, TDisplayValue> CreateCopyWithSelectedOption(RadioButtonsPropertyOption<TValueType, TDisplayValue> option)
			=> new RadioButtonsPropertyValue<TValueType, TDisplayValue>(option, Options.ToList());

		public override bool Equals(object? obj)
		{
			if (obj is RadioButtonsPropertyValue<TValueType, TDisplayValue> t) return Equals(t);
			return false;
		}

		public override int GetHashCode()
		{
			return OptionsHashCode.Compute(
				Options,
				SelectedOption,
				option => option.Value,
				option => option.DisplayValue);
		}

		public bool Equals(RadioButtonsPropertyValue<TValueType, TDisplayValue>? other)
		{
			// Options must match pairwise, in order, on both display value and value, so the same
			// options in another order are unequal.
			if (Options.Count != other!.Options.Count)
				return false;

			for (int i = 0; i < Options.Count; i++)
			{
				if (!EqualityComparer<TDisplayValue>.Default.Equals(Options[i].DisplayValue, other.Options[i].DisplayValue))
					return false;

				if (!EqualityComparer<TValueType>.Default.Equals(Options[i].Value, other.Options[i].Value))
					return false;
			}

			// This comparer uses the option's own Equals, so the selection is matched by Value
			// only; two null selections count as equal.
			return EqualityComparer<RadioButtonsPropertyOption<TValueType, TDisplayValue>>.Default.Equals(SelectedOption, other.SelectedOption);
		}

		/// <summary>
		/// Returns null when nothing is selected or when the display value is null.
		/// </summary>
		public override string? ToString() => SelectedOption?.DisplayValue?.ToString();
	}

	public class RadioButtonsPropertyValue<TValueType> : IEquatable<RadioButtonsPropertyValue<TValueType>>
	{

		public TValueType SelectedOption { get; }

		public IReadOnlyList<TValueType> Options { get; }

		public RadioButtonsPropertyValue(
			TValueType selectedOption,
			IEnumerable<TValueType> options)
		{
			if (options == null) throw new ArgumentNullException(nameof(options));

			Options = options.ToList();

			SelectedOption = selectedOption;
		}

		public RadioButtonsPropertyValue<TValueType> CreateCopyWithSelectedOption(TValueType option)
			=> new RadioButtonsPropertyValue<TValueType>(option, Options.ToList());

		public override bool Equals(object? obj)
		{
			if (obj is RadioButtonsPropertyValue<TValueType> t) return Equals(t);
			return false;
		}

		public override int GetHashCode()
		{
			var hash = new HashCode();
			// The hash covers the selected value followed by each option in order, matching the
			// order-sensitive Equals.
			hash.Add(SelectedOption);
			foreach (var option in Options)
				hash.Add(option);
			return hash.ToHashCode();
		}

		/// <summary>
		/// Equal when the selected values match and the options are equal element by element in the
		/// same order.
		/// </summary>
		public bool Equals(RadioButtonsPropertyValue<TValueType>? other)
			=> EqualityComparer<TValueType>.Default.Equals(SelectedOption, other!.SelectedOption) && Options.SequenceEqual(other.Options);

	}
}
