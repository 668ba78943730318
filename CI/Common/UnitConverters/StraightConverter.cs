using System;
using System.Globalization;
using System.Windows.Data;

namespace CI.Common.UnitConverters
{
	/// <summary>
	/// Shows an SI value in the unit of its quantity taken from <see cref="UnitsSetting.Current"/>:
	/// the value times the unit's factor, rounded to its decimals.
	/// </summary>
	/// <remarks>
	/// The parameter "signOnly" gives the unit sign instead of the value, "htmlSign" the sign as
	/// HTML. With target type double the shown value is given as a number, otherwise as text in
	/// the culture given (the current culture when none). A value that is no number is given back
	/// as text. ConvertBack reads a shown value back into SI.
	/// </remarks>
	public abstract class StraightConverter : IValueConverter
	{
		/// <summary>Parameter asking for the unit sign.</summary>
		public const string SignOnly = "signOnly";

		/// <summary>Parameter asking for the unit sign as HTML.</summary>
		public const string HtmlSign = "htmlSign";

		/// <summary>The unit of the quantity, from the current setting.</summary>
		protected abstract DisplayUnit Unit { get; }

		/// <inheritdoc/>
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			DisplayUnit unit = Unit;
			switch (parameter as string)
			{
				case SignOnly:
					return unit.Sign;
				case HtmlSign:
					return unit.HtmlSign;
			}

			culture ??= CultureInfo.CurrentCulture;
			if (!TryGetDouble(value, out double si))
			{
				return value?.ToString() ?? string.Empty;
			}

			double shown = Math.Round(si * unit.Factor, unit.Decimals, MidpointRounding.AwayFromZero);
			if (targetType == typeof(double))
			{
				return shown;
			}

			return shown.ToString("F" + unit.Decimals.ToString(CultureInfo.InvariantCulture), culture);
		}

		/// <inheritdoc/>
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			culture ??= CultureInfo.CurrentCulture;
			double shown = value is string text
				? double.Parse(text, NumberStyles.Float, culture)
				: System.Convert.ToDouble(value, culture);
			return shown / Unit.Factor;
		}

		private static bool TryGetDouble(object value, out double result)
		{
			switch (value)
			{
				case double d:
					result = d;
					return true;
				case float or int or long or short or decimal:
					result = System.Convert.ToDouble(value, CultureInfo.InvariantCulture);
					return true;
				default:
					result = 0;
					return false;
			}
		}
	}
}
