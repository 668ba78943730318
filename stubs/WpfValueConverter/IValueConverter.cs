// Stands in for WPF's System.Windows.Data.IValueConverter (PresentationFramework) in the net10.0
// build: the same members, so converters written for WPF bindings compile and run here.
using System;
using System.Globalization;

namespace System.Windows.Data
{
	/// <summary>
	/// Converts a bound value for display and back, as WPF's IValueConverter does.
	/// </summary>
	public interface IValueConverter
	{
		object Convert(object value, Type targetType, object parameter, CultureInfo culture);

		object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
	}
}
