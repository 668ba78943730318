using System;
using System.Collections.Generic;

namespace PrideZa.PropertyGrid.Types
{
	/// <summary>
	/// Hash of an option list with its selection, consistent with the option-wise equality of the
	/// combo and radio-button values.
	/// </summary>
	internal static class OptionsHashCode
	{
		public static int Compute<TOption, TValue, TDisplay>(IReadOnlyList<TOption> options, TOption? selectedOption, Func<TOption, TValue> value, Func<TOption, TDisplay> displayValue)
		{
			var hash = new HashCode();
			foreach (TOption option in options)
			{
				hash.Add(value(option));
				hash.Add(displayValue(option));
			}
			hash.Add(selectedOption is null ? default : value(selectedOption));
			return hash.ToHashCode();
		}
	}
}
