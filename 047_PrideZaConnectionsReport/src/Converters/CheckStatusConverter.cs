using System;
using System.Globalization;
using System.Windows.Data;

namespace PrideZa.Connections.Report.Converters;

/// <summary>
/// Shows a check status in a report table: true as a green "OK", false as a red "Not OK" (a value that is no
/// status as its text).
/// </summary>
public class CheckStatusConverter : IValueConverter
{
	public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value switch
	{
		true => "<span class=\"ok\">OK</span>",
		false => "<span class=\"notok\">Not OK</span>",
		_ => System.Convert.ToString(value, culture) ?? string.Empty,
	};

	public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		=> value is string text && text.Contains("OK", StringComparison.Ordinal) && !text.Contains("Not", StringComparison.Ordinal);
}
