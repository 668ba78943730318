using System.Net;
using System.Text;

namespace PrideZa.Elteza.ConnectionsClient.Models.ReportRequestGenerator;

public static class EltezaReportSectionsExtensions
{
	/// <summary>
	/// The sections of an Elteza report as one HTML text for the connection's report: each section's title as a
	/// level-4 header (encoded), followed by its HTML fragments as the service sent them.
	/// </summary>
	public static string ToHtml(this EltezaReportSections sections)
	{
		var html = new StringBuilder();
		foreach (var (title, fragments) in sections.Sections)
		{
			html.Append("<h4>").Append(WebUtility.HtmlEncode(title)).AppendLine("</h4>");
			foreach (string fragment in fragments)
			{
				html.AppendLine(fragment);
			}
		}

		return html.ToString();
	}
}
