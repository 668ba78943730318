/*
 * Writes the level-2 "Check" chapter header that introduces the check sections, or nothing when
 * there are no check results.
 */
using ConModeler.ConnectionPlugIn;

using PrideZa.Connections.Report.Extensions;
using PrideZa.Connections.Report.Tools;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.Translations.Providers;

using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.Connections.Report.Sections;

public class CheckHeader : IReportSection
{
	private readonly IConnectionChecksResourceProvider _connectionChecksResourceProvider;
	private readonly CheckResultsData _results;
	public CheckHeader(IConnectionChecksResourceProvider connectionChecksResourceProvider, CheckResultsData results)
	{
		_connectionChecksResourceProvider = connectionChecksResourceProvider;
		_results = results;
	}

	public Task<string> BuildAsync(CancellationToken cancellationToken)
	{
		// Only the presence of results matters here; none of their contents are read for the
		// header.
		if (_results == null)
			return Task.FromResult(string.Empty);

		StringBuilder sb = new();
		string sectionTitle = _connectionChecksResourceProvider.GetString("Check");
		string id = nameof(CheckHeader);
		sb.Append(ProtocolHelpers.WriteChapterHeader(2, sectionTitle, id));
		return Task.FromResult(sb.ToString());
	}
}
