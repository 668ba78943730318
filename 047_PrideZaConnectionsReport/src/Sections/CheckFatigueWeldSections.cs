/*
 * Renders the weld-section table for fatigue checks. BuildAsync returns an empty string unless the
 * analysis type is Fatigue and there is at least one fatigue check result. Otherwise it writes a
 * level-3 header and builds a SimpleTable from the check values, using the column definitions of
 * the fatigue weld table manager. It renders the table with the report culture and registers it
 * with the symbol explanation collector. When the report setup asks for separated explanation
 * tables, the explanations are also appended right below the table.
 */
using ConModeler.ConnectionPlugIn;

using PrideZa.ConnectionBasicTypes;
using PrideZa.Connections.Report.Extensions;
using PrideZa.Connections.Report.Helpers;
using PrideZa.Connections.Report.Tables;
using PrideZa.Connections.Report.Tools;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.Translations.Providers;

using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.Connections.Report.Sections;

public class CheckFatigueWeldSections : IReportSection
{
	private readonly CultureInfo _cultureInfo;
	private readonly IConnectionChecksResourceProvider _connectionChecksResourceProvider;
	private readonly CheckResultsData _results;
	private readonly ConnectionHeaderData.AnalysisCheckType _analysisType;
	private readonly ReportSetupData _reportSetupData;
	private readonly ISymbolExplanationCollector _symbolExplanationCollector;
	private readonly ITableManagerProvider _tableManagerProvider;

	public CheckFatigueWeldSections(CultureInfo cultureInfo,
        IConnectionChecksResourceProvider connectionChecksResourceProvider,
        CheckResultsData results,
		ConnectionHeaderData.AnalysisCheckType analysisType,
		ReportSetupData reportSetupData,
		ISymbolExplanationCollector symbolExplanationCollector,
		ITableManagerProvider tableManagerProvider)
	{
		_cultureInfo = cultureInfo;
		_connectionChecksResourceProvider = connectionChecksResourceProvider;
		_results = results;
		_analysisType = analysisType;
		_reportSetupData = reportSetupData;
		_symbolExplanationCollector = symbolExplanationCollector;
		_tableManagerProvider = tableManagerProvider;
	}

	public Task<string> BuildAsync(CancellationToken cancellationToken)
	{
		if (_analysisType != ConnectionHeaderData.AnalysisCheckType.Fatigue)
			return Task.FromResult(string.Empty);

		// Null results, a null FatigueChecks collection and an empty one all lead to the same
		// empty output.
		var fatigueChecksCollection = _results?.FatigueChecks?.Values;

		if (fatigueChecksCollection == null || fatigueChecksCollection.Count == 0)
		{
			return Task.FromResult(string.Empty);
		}

        // The table manager is fetched only after the guards, so skipped sections never ask the
        // provider for it.
        ReportTableManager reportTableManager = _tableManagerProvider.GetFatigueWeldSections();

		StringBuilder sb = new();
		string sectionTitle = _connectionChecksResourceProvider.GetString("WeldSections");
		string id = nameof(CheckFatigueWeldSections);
		sb.Append(ProtocolHelpers.WriteChapterHeader(3, sectionTitle, id));

		var table = new SimpleTable(fatigueChecksCollection, reportTableManager.GetMainTableColumnDefinitions());

		sb.Append(ProtocolHelpers.WriteSimpleTable(table, _cultureInfo));

		// The table goes to the injected collector in every case, whether or not its explanations
		// are also written inline below.
		_symbolExplanationCollector.Add(table);

		if (_reportSetupData.IsExplanationTableSeparated())
		{
			// Add table explanations
			ConnReportHelper.AddExplanations(table, id, sb, _cultureInfo, _connectionChecksResourceProvider);
        }

        return Task.FromResult(sb.ToString());
	}
}
