/*
 * Renders the buckling chapter of a connection check report for analysis types that support
 * buckling. BuildAsync returns an empty string in three cases: buckling does not apply, no results
 * object exists, or no table manager is available. It returns a headed note when buckling results
 * are missing or empty. Otherwise it returns a chapter with one main table built from the buckling
 * results.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using ConModeler.ConnectionPlugIn;
using PrideZa.Connections.Report.Helpers;
using PrideZa.Connections.Report.Tables;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.Translations.Providers;
using static PrideZa.ReportTools.ProtocolHelpers;
using IResourceProvider = PrideZa.SteelCommon.Translations.Providers.IResourceProvider;

namespace PrideZa.Connections.Report.Sections;

public class CheckBuckling : IReportSection
{
	private readonly CultureInfo _cultureInfo;
	private readonly IConnectionChecksResourceProvider _connectionChecksResourceProvider;
	private readonly CheckResultsData? _results;
	private readonly ConnectionHeaderData.AnalysisCheckType _analysisType;
	private readonly ITableManagerProvider _tableManagerProvider;

	public CheckBuckling(
		CultureInfo cultureInfo,
		IConnectionChecksResourceProvider connectionChecksResourceProvider,
		CheckResultsData results,
		ConnectionHeaderData.AnalysisCheckType analysisType,
		ITableManagerProvider tableManagerProvider)
	{
		_cultureInfo = cultureInfo;
		_connectionChecksResourceProvider = connectionChecksResourceProvider;
		_results = results;
		_analysisType = analysisType;
		_tableManagerProvider = tableManagerProvider;
	}

	#region Overrides

	public Task<string> BuildAsync(CancellationToken cancellationToken)
	{
		// An unsupported analysis type or a null results object suppresses the whole chapter,
		// header included, unlike the missing-results case below.
		if (!_analysisType.IsBucklingAnalysisSupported() || _results is null)
		{
			return Task.FromResult(string.Empty);
		}

		// A null or empty buckling dictionary inside existing results is reported as not
		// calculated rather than omitted.
		List<BucklingCheckData>? currentResults = _results?.Bucklings?.Values?.ToList();
		if (currentResults is null || currentResults.Count == 0)
		{
			return Task.FromResult(GetBucklingNotCalculatedNote());
		}

		ReportTableManager? reportTableManager = _tableManagerProvider.GetBuckling();
		if (reportTableManager is null)
		{
			return Task.FromResult(string.Empty);
		}

		StringBuilder sb = new StringBuilder();
		AddMainTable(sb, reportTableManager, currentResults);
		return Task.FromResult(sb.ToString());
	}

	#endregion Overrides

	/// <summary>
	/// Unlike the bolts section, this table is not kept for explanations or passed to any symbol
	/// collector, and rows appear in dictionary order without grouping.
	/// </summary>
	private void AddMainTable(
		StringBuilder stringBuilder,
		ReportTableManager reportTableManager,
		IList<BucklingCheckData> currentResults)
	{
		string title = _connectionChecksResourceProvider.GetString("Buckling");
		string id = "BucklingMainTable";
		stringBuilder.Append(WriteChapterHeader(3, title, id));

		SimpleTable mainTable = new SimpleTable(
			currentResults,
			reportTableManager.GetMainTableColumnDefinitions())
		{
			UseAlternatingRowBackground = false,
		};
		stringBuilder.Append(WriteSimpleTable(mainTable, _cultureInfo));
	}

	private string GetBucklingNotCalculatedNote()
	{
		StringBuilder stringBuilder = new StringBuilder();
		string title = _connectionChecksResourceProvider.GetString("Buckling");
		string id = "BucklingNotCalculatedNote";
		stringBuilder.Append(WriteChapterHeader(3, title, id));
		
		string message = _connectionChecksResourceProvider.GetString("BucklingNotCalculated");
		// The localized message is written as bold text inside a div, directly under the Buckling
		// header.
		stringBuilder.AppendLine($"<div><strong>{message}</strong></div>");
		return stringBuilder.ToString();
	}
}
