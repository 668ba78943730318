/*
 * Converts Point3D to and from text that uses a separator, passing each coordinate through a WPF
 * IValueConverter that handles number format and culture. Parsing drops empty fields, needs at
 * least one value and sets a missing Y or Z to 0, so "1;2" with ';' gives (1, 2, 0). Formatting
 * always writes all three coordinates.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using SyneLin.OpenModel.Geometry3D;

namespace PrideZa.PropertyGrid.WsLib.Controls
{
	public static class Point3DHelper
	{
		public static Point3D FromString(string value, char valueSeparator, IValueConverter converter, string converterParameter = "default", CultureInfo culture = null)
		{
			string[] values = value.Split(new[] { valueSeparator }, StringSplitOptions.RemoveEmptyEntries);
			// The ConvertBack result is cast to double, so the converter must return a boxed
			// double.
			double x = (double)converter.ConvertBack(values[0], typeof(double), converterParameter, culture);
			double y = 0;

			if (values.Length >= 2)
				y = (double)converter.ConvertBack(values[1], typeof(double), converterParameter, culture);

			double z = 0;
			if (values.Length >= 3)
				z = (double)converter.ConvertBack(values[2], typeof(double), converterParameter, culture);

			return new Point3D { X = x, Y = y, Z = z };
		}

		public static string ToMyString(this Point3D point, char valueSeparator, IValueConverter converter, string converterParameter = "default", CultureInfo culture = null)
		{
			object x = converter.Convert(point.X, typeof(string), converterParameter, culture);
			object y = converter.Convert(point.Y, typeof(string), converterParameter, culture);
			object z = converter.Convert(point.Z, typeof(string), converterParameter, culture);
			return $"{x}{valueSeparator}{y}{valueSeparator}{z}";
		}
	}
}
