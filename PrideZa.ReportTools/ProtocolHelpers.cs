using System.Globalization;
using System.Net;
using System.Text;

namespace PrideZa.ReportTools
{
	/// <summary>
	/// The HTML pieces of a report ("protocol"): chapter headers, pictures, subscripts, warnings and the frame of a table.
	/// Texts handed in are written as they are (they may carry markup); <see cref="HtmlEncode"/> encodes plain text.
	/// </summary>
	public static partial class ProtocolHelpers
	{
		/// <summary>A line break.</summary>
		public const string NewLine = "<br />";

		/// <summary>The width in pixels of the first column of a two- or three-column table of values.</summary>
		public const int FirstColumnWidth = 250;

		public static string HtmlEncode(string text) => WebUtility.HtmlEncode(text ?? string.Empty);

		/// <summary>A header of the level (1 = item, 2 = chapter, 3 = section, ...) whose id is the reference, so it can be linked to.</summary>
		public static string WriteChapterHeader(int chapterLevel, string chapterTitle, string reference)
		{
			int level = chapterLevel < 1 ? 1 : chapterLevel > 6 ? 6 : chapterLevel;
			return string.Format(CultureInfo.InvariantCulture, "<h{0} id=\"{1}\">{2}</h{0}>\r\n", level, HtmlEncode(reference), chapterTitle);
		}

		/// <summary>A picture; empty class, width or height are left out.</summary>
		public static string WriteImg(string imgPath, string tooltip, string className, string width, string height)
		{
			var sb = new StringBuilder();
			sb.Append("<img src=\"").Append(HtmlEncode(imgPath?.Replace('\\', '/'))).Append('"');
			if (!string.IsNullOrEmpty(tooltip))
			{
				sb.Append(" alt=\"").Append(HtmlEncode(tooltip)).Append("\" title=\"").Append(HtmlEncode(tooltip)).Append('"');
			}

			if (!string.IsNullOrEmpty(className))
			{
				sb.Append(" class=\"").Append(HtmlEncode(className)).Append('"');
			}

			if (!string.IsNullOrEmpty(width))
			{
				sb.Append(" width=\"").Append(HtmlEncode(width)).Append('"');
			}

			if (!string.IsNullOrEmpty(height))
			{
				sb.Append(" height=\"").Append(HtmlEncode(height)).Append('"');
			}

			sb.Append(" />");
			return sb.ToString();
		}

		/// <summary>A symbol with a subscript, e.g. S<sub>j,ini</sub>.</summary>
		public static string WriteSubscriptValue(string value, string subscript) => value + "<sub>" + subscript + "</sub>";

		/// <summary>A warning paragraph.</summary>
		public static string WriteWarningMessage(string message) => "<p class=\"warning\">" + message + "</p>\r\n";

		public static string WriteBoldSpan(string text) => "<span class=\"bold\"><b>" + text + "</b></span>";

		public static string WriteBeginTable() => "<table class=\"simpleTable\">";

		public static string WriteEndTable() => "</table>";

		public static string WriteBeginTableBody() => "<tbody>";

		public static string WriteEndTableBody() => "</tbody>";
	}
}
