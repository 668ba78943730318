using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.PropertyGrid.Types
{
	/// <summary>
	/// One entry of a combo box: the value it stands for and the text shown.
	/// </summary>
	public class ComboboxPropertyOption<TValueType, TDisplayValue> : IEquatable<ComboboxPropertyOption<TValueType, TDisplayValue>>
	{
		public TValueType Value { get; }

		public TDisplayValue DisplayValue { get; }

		public ComboboxPropertyOption(TValueType value, TDisplayValue displayValue)
		{
			Value = value;
			DisplayValue = displayValue;
		}

		/// <summary>
		/// Two options are equal when their Values are equal. DisplayValue is ignored.
		/// </summary>
		public bool Equals(ComboboxPropertyOption<TValueType, TDisplayValue>? other)
			=> other is not null && EqualityComparer<TValueType>.Default.Equals(Value, other.Value);

		public override bool Equals(object? obj) => Equals(obj as ComboboxPropertyOption<TValueType, TDisplayValue>);

		public override int GetHashCode() => Value is null ? 0 : EqualityComparer<TValueType>.Default.GetHashCode(Value);

		public override string? ToString() => DisplayValue?.ToString();
	}

	/// <summary>
	/// The value of a combo-box property: the option list and the selected option (null when
	/// nothing is selected). Equal when the lists match pairwise, in order, and the selected
	/// options have equal values.
	/// </summary>
	public class ComboboxPropertyValue<TValueType, TDisplayValue> : IEquatable<ComboboxPropertyValue<TValueType, TDisplayValue>>
	{
		public ComboboxPropertyOption<TValueType, TDisplayValue>? SelectedOption { get; }

		public IReadOnlyList<ComboboxPropertyOption<TValueType, TDisplayValue>> Options { get; }

		public ComboboxPropertyValue(
			ComboboxPropertyOption<TValueType, TDisplayValue>? selectedOption,
			IEnumerable<ComboboxPropertyOption<TValueType, TDisplayValue>> options)
		{
			if (options == null) throw new ArgumentNullException(nameof(options));
			Options = options.ToList();
			SelectedOption = selectedOption;
		}

		/// <summary>
		/// A copy with <paramref name="option"/> selected, as a combo box hands back an edit.
		/// </summary>
		public ComboboxPropertyValue<TValueType, TDisplayValue> CreateCopyWithSelectedOption(ComboboxPropertyOption<TValueType, TDisplayValue>? option)
			=> new ComboboxPropertyValue<TValueType, TDisplayValue>(option, Options);

		public override bool Equals(object? obj) => Equals(obj as ComboboxPropertyValue<TValueType, TDisplayValue>);

		public override int GetHashCode()
		{
			return OptionsHashCode.Compute(Options, SelectedOption, option => option.Value, option => option.DisplayValue);
		}

		public bool Equals(ComboboxPropertyValue<TValueType, TDisplayValue>? other)
		{
			if (other is null || Options.Count != other.Options.Count)
				return false;
			for (int i = 0; i < Options.Count; i++)
			{
				if (!Equals(Options[i].DisplayValue, other.Options[i].DisplayValue) || !Equals(Options[i].Value, other.Options[i].Value))
					return false;
			}
			return EqualityComparer<ComboboxPropertyOption<TValueType, TDisplayValue>>.Default.Equals(SelectedOption, other.SelectedOption);
		}

		public override string? ToString() => SelectedOption?.DisplayValue?.ToString();
	}
}
