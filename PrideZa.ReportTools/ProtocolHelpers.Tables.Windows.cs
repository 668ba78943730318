using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using CI.Common.UnitConverters;

namespace PrideZa.ReportTools
{
	public static partial class ProtocolHelpers
	{
		/// <summary>
		/// The table as HTML: a header row (each header with the unit of its converter, where the converter shows a
		/// quantity) and one row for each object, each cell the column's property of the object through the column's
		/// converter in the culture given. Pictures for rows stand in a first column spanning their rows.
		/// </summary>
		public static string WriteSimpleTable(SimpleTable table, CultureInfo cultureInfo)
		{
			if (table == null || table.Columns.Count == 0)
			{
				return string.Empty;
			}

			var sb = new StringBuilder();
			sb.AppendLine(WriteBeginTable());
			sb.AppendLine("<thead><tr>");
			bool hasImages = table.ImagesForRows != null && table.ImagesForRows.Images.Count > 0;
			if (hasImages)
			{
				sb.Append("<th>").Append(table.ImagesForRows.HeaderLabel).AppendLine("</th>");
			}

			foreach (TableColumnDefinition column in table.Columns)
			{
				sb.Append("<th>").Append(column.Header).Append(WriteUnit(column, cultureInfo)).AppendLine("</th>");
			}

			sb.AppendLine("</tr></thead>");
			sb.AppendLine(WriteBeginTableBody());

			// Row index at which each picture starts, with the number of rows it spans.
			var imageStarts = new Dictionary<int, (string Path, int Rows)>();
			if (hasImages)
			{
				int start = 0;
				foreach (var image in table.ImagesForRows.Images)
				{
					imageStarts[start] = (image.ImagePath, image.RowCount);
					start += image.RowCount;
				}
			}

			for (int i = 0; i < table.Rows.Count; i++)
			{
				object row = table.Rows[i];
				bool alt = table.UseAlternatingRowBackground && i % 2 == 1;
				sb.AppendLine(alt ? "<tr class=\"alt\">" : "<tr>");
				if (imageStarts.TryGetValue(i, out var image))
				{
					sb.AppendFormat(CultureInfo.InvariantCulture, "<td rowspan=\"{0}\" class=\"center\">{1}</td>\r\n", Math.Max(1, image.Rows), WriteImg(image.Path, string.Empty, "RowImage", string.Empty, string.Empty));
				}

				foreach (TableColumnDefinition column in table.Columns)
				{
					sb.Append("<td>").Append(GetCellText(row, column, cultureInfo)).AppendLine("</td>");
				}

				sb.AppendLine("</tr>");
			}

			sb.AppendLine(WriteEndTableBody());
			sb.AppendLine(WriteEndTable());
			return sb.ToString();
		}

		/// <summary>
		/// The explanation table of the tables given, under a level-4 header: one line for each column symbol that has an
		/// explanation and for each additional explanation, each symbol once, without table header and grid lines.
		/// Empty when there is nothing to explain.
		/// </summary>
		public static string WriteExplanationTableWithoutTableHeaderAndGrids(IEnumerable<SimpleTable> tables, string title, string id, CultureInfo cultureInfo)
		{
			var lines = GetExplanations(tables);
			if (lines.Count == 0)
			{
				return string.Empty;
			}

			var sb = new StringBuilder();
			sb.Append(WriteChapterHeader(4, title, id));
			sb.AppendLine("<table class=\"nogrid explanation\">");
			sb.AppendLine(WriteBeginTableBody());
			foreach (var (symbol, explanation) in lines)
			{
				sb.AppendFormat(CultureInfo.InvariantCulture, "<tr><td style=\"width: {0}px\">{1}</td><td>{2}</td></tr>\r\n", FirstColumnWidth, symbol, explanation);
			}

			sb.AppendLine(WriteEndTableBody());
			sb.AppendLine(WriteEndTable());
			return sb.ToString();
		}

		/// <summary>The symbols and their explanations of the tables given, each symbol once, in the tables' order.</summary>
		public static IList<(string Symbol, string Explanation)> GetExplanations(IEnumerable<SimpleTable> tables)
		{
			var lines = new List<(string, string)>();
			var seen = new HashSet<string>(StringComparer.Ordinal);
			foreach (SimpleTable table in tables ?? Enumerable.Empty<SimpleTable>())
			{
				if (table == null)
				{
					continue;
				}

				foreach (TableColumnDefinition column in table.Columns)
				{
					if (!string.IsNullOrEmpty(column.Explanation) && seen.Add(column.Header ?? string.Empty))
					{
						lines.Add((column.Header, column.Explanation));
					}
				}

				foreach (KeyValuePair<object, string> pair in table.AdditionalExplanations)
				{
					string symbol = Convert.ToString(pair.Key, CultureInfo.InvariantCulture) ?? string.Empty;
					if (!string.IsNullOrEmpty(pair.Value) && seen.Add(symbol))
					{
						lines.Add((symbol, pair.Value));
					}
				}
			}

			return lines;
		}

		private static string WriteUnit(TableColumnDefinition column, CultureInfo cultureInfo)
		{
			// A converter of a quantity gives its unit for the sign parameter; the others give no text for no value.
			if (column.Converter == null)
			{
				return string.Empty;
			}

			string sign = column.Converter.Convert(null, typeof(string), StraightConverter.HtmlSign, cultureInfo) as string;
			return string.IsNullOrEmpty(sign) ? string.Empty : "<div class=\"unit\">[" + sign + "]</div>";
		}

		private static string GetCellText(object row, TableColumnDefinition column, CultureInfo cultureInfo)
		{
			object value = ReadProperty(row, column.PropertyName);
			if (column.Converter != null)
			{
				value = column.Converter.Convert(value, typeof(string), null, cultureInfo);
			}

			return value switch
			{
				null => string.Empty,
				string text => text,
				IFormattable formattable => formattable.ToString(null, cultureInfo),
				_ => value.ToString(),
			};
		}

		/// <summary>The value of the property path ("A.B") of the object; null where a step is missing or null.</summary>
		private static object ReadProperty(object row, string path)
		{
			if (row == null || string.IsNullOrEmpty(path))
			{
				return row;
			}

			object current = row;
			foreach (string name in path.Split('.'))
			{
				if (current == null)
				{
					return null;
				}

				PropertyInfo property = current.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
				if (property != null)
				{
					current = property.GetValue(current);
					continue;
				}

				FieldInfo field = current.GetType().GetField(name, BindingFlags.Public | BindingFlags.Instance);
				if (field == null)
				{
					return null;
				}

				current = field.GetValue(current);
			}

			return current;
		}
	}
}
