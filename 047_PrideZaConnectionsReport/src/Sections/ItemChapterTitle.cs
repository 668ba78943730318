/*
 * Emits a level-1 chapter header with the div id ProjectItemHeader. Its text is the localised
 * ProjectItem label, then a space, then the item title.
 */
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.Translations.Providers;

namespace PrideZa.Connections.Report.Sections
{
	internal class ItemChapterTitle : IReportSection
	{
		public ItemChapterTitle(IConnectionChecksResourceProvider connectionChecksResourceProvider, string title) {
			this.connectionChecksResourceProvider = connectionChecksResourceProvider;
			this.title = title;
		}

		public Task<string> BuildAsync(CancellationToken cancellationToken) {
			var divId = "ProjectItemHeader";
			// The label and title are HTML-encoded together, and the returned task is already
			// completed.
			return Task.FromResult(ProtocolHelpers.WriteChapterHeader(1, WebUtility.HtmlEncode(connectionChecksResourceProvider.GetString("ProjectItem") + " " + title), divId));
		}

		private IConnectionChecksResourceProvider connectionChecksResourceProvider;
		private string title;
	}
}
