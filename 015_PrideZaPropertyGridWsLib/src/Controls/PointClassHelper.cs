/*
 * Two-dimensional counterpart of the Point3D helpers: formats the X and Y of a PointClass through
 * an IValueConverter, joined by the separator, and parses that text back.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using CI.UI.Common;

namespace PrideZa.PropertyGrid.WsLib.Controls
{
	public static class PointClassHelper
	{
		public static string ToMyString(this PointClass point, char valueSeparator, IValueConverter converter, string converterParameter = "default", CultureInfo culture = null)
		{
			object x = converter.Convert(point.X, typeof(string), converterParameter, culture);
			object y = converter.Convert(point.Y, typeof(string), converterParameter, culture);
			return $"{x}{valueSeparator}{y}";
		}

		public static PointClass FromString(string value, char valueSeparator, IValueConverter converter, string converterParameter = "default", CultureInfo culture = null)
		{
			// Empty fields are dropped, so "5;;" with ';' leaves only "5" and Y stays 0; input
			// with no values throws when values[0] is read.
			string[] values = value.Split(new[] { valueSeparator }, StringSplitOptions.RemoveEmptyEntries);
			double x = (double)converter.ConvertBack(values[0], typeof(double), converterParameter, culture);
			double y = 0;

			if (values.Length >= 2)
				y = (double)converter.ConvertBack(values[1], typeof(double), converterParameter, culture);

			return new PointClass(x, y);
		}
	}
}
