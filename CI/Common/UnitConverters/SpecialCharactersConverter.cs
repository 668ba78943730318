using System;
using System.Globalization;
using System.Net;
using System.Windows.Data;

namespace CI.Common.UnitConverters
{
	/// <summary>
	/// Shows a text in HTML: characters with a meaning in HTML (&lt; &gt; &amp; quotes) are written
	/// as entities. ConvertBack turns the entities back into characters.
	/// </summary>
	public class SpecialCharactersConverter : IValueConverter
	{
		/// <inheritdoc/>
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
			=> WebUtility.HtmlEncode(System.Convert.ToString(value, culture ?? CultureInfo.CurrentCulture) ?? string.Empty);

		/// <inheritdoc/>
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
			=> WebUtility.HtmlDecode(value as string ?? string.Empty);
	}
}
