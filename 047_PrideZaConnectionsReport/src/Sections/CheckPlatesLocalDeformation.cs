/*
 * Builds the plate local deformation chapter, or returns an empty string when there are no
 * results, no analysis was run or no table manager is available. Otherwise it appends a chapter
 * header and the main results table, then an explanation table if the setup asks for one, and
 * finally passes the printed tables to the symbol explanation collector. The printedTables list is
 * the shared state between these steps: AddMainTable must fill it before AddExplanations reads it.
 */
using System.Globalization;
using System.Text;
using ConModeler.ConnectionPlugIn;
using PrideZa.ConnectionBasicTypes;
using PrideZa.Connections.Report.Helpers;
using PrideZa.Connections.Report.Tables;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.Translations.Providers;

namespace PrideZa.Connections.Report.Sections;

public class CheckPlatesLocalDeformation : IReportSection
{
    private readonly CultureInfo cultureInfo;
    private readonly IConnectionChecksResourceProvider connectionChecksResourceProvider;
    private readonly CheckResultsData results;
    private readonly ConnectionHeaderData.AnalysisCheckType analysisType;
    private readonly ReportSetupData reportSetupData;
    private readonly ITableManagerProvider tableManagerProvider;
    private readonly ISymbolExplanationCollector symbolExplanationCollector;
    /// <summary>
    /// Tables written by this instance, in order; AddExplanations and the symbol explanation
    /// collector both read it.
    /// </summary>
    private readonly IList<SimpleTable> printedTables;
    public CheckPlatesLocalDeformation(CultureInfo cultureInfo, IConnectionChecksResourceProvider connectionChecksResourceProvider, CheckResultsData results, ConnectionHeaderData.AnalysisCheckType analysisType, ReportSetupData reportSetupData, ITableManagerProvider tableManagerProvider, ISymbolExplanationCollector symbolExplanationCollector)
    {
	this.cultureInfo = cultureInfo;
	this.connectionChecksResourceProvider = connectionChecksResourceProvider;
	this.results = results;
	this.analysisType = analysisType;
	this.reportSetupData = reportSetupData;
	this.tableManagerProvider = tableManagerProvider;
	this.symbolExplanationCollector = symbolExplanationCollector;
	printedTables = new List<SimpleTable>();
    }
    /// <summary>
    /// All work runs synchronously, and the finished string is wrapped in an already completed
    /// task.
    /// </summary>
    public Task<string> BuildAsync(CancellationToken cancellationToken)
    {
	// A null results object or a null PlatesDeformation both give a null list, which the next
	// check turns into an empty section.
	List<PlateCheckLocalDeformation> lst = results?.PlatesDeformation?.Values.ToList();
	// NoAnalysis suppresses the section even when deformation results exist.
	if (lst == null || lst.Count == 0 || analysisType == ConnectionHeaderData.AnalysisCheckType.NoAnalysis)
	{
	    return Task.FromResult(string.Empty);
	}
        ReportTableManager reportTableManager = tableManagerProvider.GetPlatesLocalDeformation();
        if (reportTableManager == null)
        {
	    return Task.FromResult(string.Empty);
        }

        var resultBuilder = new StringBuilder();

        AddMainTable(resultBuilder, reportTableManager, lst);

        // Only the ValidUnityCheck setting adds explanations here; every other setting leaves them
        // out.
        if(reportSetupData.ExplanationTableType == ReportSetupData.ExplanationTableTypes.ValidUnityCheck)
        {
            AddExplanations(resultBuilder);
        }

        // The collector gets the printed tables whether or not an explanation table was written
        // above.
        symbolExplanationCollector.Add(printedTables);

        return Task.FromResult(resultBuilder.ToString());
    }

    private void AddMainTable(StringBuilder stringBuilder, ReportTableManager reportTableManager, IList<PlateCheckLocalDeformation> currentResults)
    {
	string title = connectionChecksResourceProvider.GetString("LocDeformation");
	// A fixed key passed with the header, unlike the translated caption text above it.
	string id = "PlatesLocalDeformationMainTable";
	stringBuilder.Append(ProtocolHelpers.WriteChapterHeader(3, title, id));
	SimpleTable simpleTable = new SimpleTable(currentResults, reportTableManager.GetMainTableColumnDefinitions())
	{
	    UseAlternatingRowBackground = false
	};
	stringBuilder.Append(ProtocolHelpers.WriteSimpleTable(simpleTable, cultureInfo));
	// Recording the table is what lets the explanation and the collector include it.
	printedTables.Add(simpleTable);
    }

    private void AddExplanations(StringBuilder stringBuilder)
    {
	string title = connectionChecksResourceProvider.GetString("Explanation");
	string id = "PlatesLocalDeformationExplanation";
	// The explanation is built from printedTables, so it only covers tables that were added before
	// this call.
	stringBuilder.Append(ProtocolHelpers.WriteExplanationTableWithoutTableHeaderAndGrids(printedTables, title, id, cultureInfo));
    }
}
