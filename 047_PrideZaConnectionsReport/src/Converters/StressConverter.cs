using System;
using System.Globalization;
using System.Windows.Data;

namespace PrideZa.Connections.Report.Converters;

/// <summary>
/// Shows a stress given in Pa in MPa (one decimal), and an area given in m² in mm² (<see cref="AreaConverter"/>);
/// the unit settings of CI.Common.UnitConverters have no stress or area unit. The parameter "htmlSign" (or "signOnly")
/// gives the unit.
/// </summary>
public class StressConverter : IValueConverter
{
	protected virtual double Factor => 1e-6;
	protected virtual string Sign => "MPa";
	protected virtual string Format => "F1";

	public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
	{
		if (parameter is "htmlSign" or "signOnly")
		{
			return Sign;
		}

		culture ??= CultureInfo.CurrentCulture;
		return value switch
		{
			double d => (d * Factor).ToString(Format, culture),
			float f => (f * Factor).ToString(Format, culture),
			null => string.Empty,
			_ => System.Convert.ToString(value, culture) ?? string.Empty,
		};
	}

	public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		=> double.Parse(System.Convert.ToString(value, culture ?? CultureInfo.CurrentCulture) ?? "0", NumberStyles.Float, culture ?? CultureInfo.CurrentCulture) / Factor;
}

/// <inheritdoc cref="StressConverter"/>
public class AreaConverter : StressConverter
{
	protected override double Factor => 1e6;
	protected override string Sign => "mm<sup>2</sup>";
	protected override string Format => "F0";
}
