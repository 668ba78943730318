using System;
using System.Collections.Generic;
using System.Globalization;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Reads the values an operation keeps as text.
	/// </summary>
	public static class DataHelper
	{
		private static readonly char[] Separators = { ';', ' ', '\t' };

		/// <summary>
		/// The numbers of the text, each multiplied by <paramref name="factor"/>. Numbers are separated by ';' or
		/// white space and written with '.' (invariant culture); "n*v" stands for n times v. An empty or null
		/// text gives no numbers.
		/// </summary>
		/// <exception cref="FormatException">A part is not a number.</exception>
		public static IList<double> ParseToDoubles(string text, double factor)
		{
			var values = new List<double>();
			if (string.IsNullOrWhiteSpace(text))
			{
				return values;
			}

			foreach (string part in text.Split(Separators, StringSplitOptions.RemoveEmptyEntries))
			{
				int star = part.IndexOf('*');
				if (star > 0)
				{
					int count = int.Parse(part.Substring(0, star), NumberStyles.Integer, CultureInfo.InvariantCulture);
					double value = double.Parse(part.Substring(star + 1), NumberStyles.Float, CultureInfo.InvariantCulture);
					for (int i = 0; i < count; i++)
					{
						values.Add(value * factor);
					}
				}
				else
				{
					values.Add(double.Parse(part, NumberStyles.Float, CultureInfo.InvariantCulture) * factor);
				}
			}

			return values;
		}

		/// <summary>
		/// The offsets written in the text (see <see cref="ParseToDoubles"/>), in the order of <see cref="Offset.FromValues"/>.
		/// </summary>
		public static Offset ParseToOffset(string text) => Offset.FromValues(ParseToDoubles(text, 1.0));
	}
}
