using CI.StructModel.CodeEditions;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.Translations.Providers;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Text;
#if NET8_0_OR_GREATER
using System;
#endif

namespace PrideZa.Connections.Report.Tools
{
	/// <summary>
	/// Helper class that contains static methods used by <see cref="Report"/> components
	/// </summary>
	public static class ConnReportHelper
	{
		public const string Explanations = "Explanations";

		public static string CapitalizeFirstLetter(string str, CultureInfo cultureInfo)
		{
			if (string.IsNullOrEmpty(str))
				return str;

			char firstChar = char.ToUpper(str[0], cultureInfo);

#if NET8_0_OR_GREATER
			string capitalized = string.Concat(firstChar.ToString(), str.AsSpan(1));
			return capitalized;
#else
			return char.ToUpper(str[0], cultureInfo) + str.Substring(1);
#endif
		}

		/// <summary>
		/// Gets string in form: "force / resistance" for LRFD or "resistance / force" for ASD
		/// </summary>
		/// <param name="htmlString"></param>
		/// <returns></returns>
		public static string GetAmericanSubcodeResistanceString(string htmlString, CI.StructModel.CodeEditions.SteelCodeEdition subcode)
		{
			if (subcode.IsLRFD())
			{
				return "&#981;" + htmlString;
			}
			else if (subcode.IsASD())
			{
				return htmlString + "/&#937;";
			}
			return string.Empty;
		}

		public static void AppendTableLineWithAttributes(StringBuilder sb, IList<Tuple<string, string>> cellValuesAndAttributes, string rowAttribute = "")
		{
			sb.AppendFormat("<tr {0}>\n", rowAttribute);

			foreach (var item in cellValuesAndAttributes)
			{
				sb.AppendFormat("<td {1} >{0}</td>\r\n", item.Item1, item.Item2);
			}

			sb.AppendLine("</tr>");
		}

		public static void AppendTableLine_EnforceStandardColumnWidth(StringBuilder sb, params object[] args)
		{
			sb.AppendLine("<tr>");
			bool isFirst = true;

			foreach (var arg in args)
			{
				if (isFirst)
				{
					isFirst = false;
					if (args.Length < 4)
					{
						sb.AppendLine(string.Format("<td style=\"width: {1}px\">{0}</td>", arg, ReportTools.ProtocolHelpers.FirstColumnWidth));
						continue;
					}
				}
				sb.AppendLine(string.Format("<td>{0}</td>\r\n", arg));
			}

			sb.AppendLine("</tr>");
		}

		public static void AppendParagraphAnchor(StringBuilder sb, string anchorName)
		{
			sb.AppendLine($"<a name='{anchorName}' ></a>");
		}

		public static void AppendTableLine_SetColumnsWidth(StringBuilder sb, int pixelWidth, params object[] args)
		{
			sb.AppendLine("<tr>");
			bool isFirst = true;

			foreach (var arg in args)
			{
				if (isFirst)
				{
					isFirst = false;
					if (args.Length < 4)
					{
						sb.AppendLine(string.Format("<td style=\"width: {1}px\">{0}</td>", arg, pixelWidth));
						continue;
					}
				}
				sb.AppendLine(string.Format("<td>{0}</td>\r\n", arg));
			}

			sb.AppendLine("</tr>");
		}

		public static void AddExplanations(SimpleTable printedTable, string id, StringBuilder stringBuilder, CultureInfo cultureInfo, IConnectionChecksResourceProvider connectionChecksResourceProvider)
		{
			AddExplanations([printedTable], id, stringBuilder, cultureInfo, connectionChecksResourceProvider);
		}

		public static void AddExplanations(IEnumerable<SimpleTable> printedTables, string id, StringBuilder stringBuilder, CultureInfo cultureInfo, IConnectionChecksResourceProvider connectionChecksResourceProvider)
		{
			string header = connectionChecksResourceProvider.GetString("Explanation");
			stringBuilder.Append(ProtocolHelpers.WriteExplanationTableWithoutTableHeaderAndGrids(printedTables, header, id + Explanations, cultureInfo));
		}
	}
}
