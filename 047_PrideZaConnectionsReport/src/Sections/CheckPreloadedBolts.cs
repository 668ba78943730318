/*
 * Builds the preloaded bolts chapter, with the same empty-string gate as other sections: no
 * results, NoAnalysis or no table manager. Otherwise it appends the main table, with rows grouped
 * by plate and a picture per plate, then the design data table and, if the setup asks for it, an
 * explanation table. Detailed formulas follow, chosen by the formula setting. The main and design
 * data tables go into printedTables, so the explanation and the symbol collector cover both. The
 * formula chapters are appended after the explanation and are not part of it.
 */
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.Connections.Report.Helpers;
using PrideZa.Connections.Report.Tables;
using PrideZa.ReportTools;
using PrideZa.ReportTools.ReportBuilder.ImagesForRows;
using PrideZa.SteelCommon.Translations.Providers;
using PrideZa.Connections.Report.Providers;
using PrideZa.Connections.Report.Formulas;

namespace PrideZa.Connections.Report.Sections;

public class CheckPreloadedBolts : IReportSection
{
    private readonly CultureInfo cultureInfo;
    private readonly IConnectionChecksResourceProvider connectionChecksResourceProvider;
    private readonly CheckResultsData results;
    private readonly ConnectionHeaderData.AnalysisCheckType analysisType;
    private readonly ReportSetupData reportSetupData;
    private readonly ICodeObjFactory codeObjFactory;
    private readonly IConnectionModel connectionModel;
    private readonly IImagesForRowsProvider imagesForRowsProvider;
    private readonly ITableManagerProvider tableManagerProvider;
    private readonly ISymbolExplanationCollector symbolExplanationCollector;
    /// <summary>
    /// Holds the main table and, when it is written, the design data table.
    /// </summary>
    private readonly IList<SimpleTable> printedTables;
    public CheckPreloadedBolts(CultureInfo cultureInfo, IConnectionChecksResourceProvider connectionChecksResourceProvider, CheckResultsData results, ConnectionHeaderData.AnalysisCheckType analysisType, ReportSetupData reportSetupData, ICodeObjFactory codeObjFactory, IConnectionModel connectionModel, IImagesForRowsProvider imagesForRowsProvider, ITableManagerProvider tableManagerProvider, ISymbolExplanationCollector symbolExplanationCollector)
    {
	this.cultureInfo = cultureInfo;
	this.connectionChecksResourceProvider = connectionChecksResourceProvider;
	this.results = results;
	this.analysisType = analysisType;
	this.reportSetupData = reportSetupData;
	this.codeObjFactory = codeObjFactory;
	this.connectionModel = connectionModel;
	this.imagesForRowsProvider = imagesForRowsProvider;
	this.tableManagerProvider = tableManagerProvider;
	this.symbolExplanationCollector = symbolExplanationCollector;
	printedTables = new List<SimpleTable>();
    }
    public Task<string> BuildAsync(CancellationToken cancellationToken)
    {
	List<BoltCheckResData> lst = results?.PreBolts?.Values.ToList();
	if (lst == null || lst.Count == 0 || analysisType == ConnectionHeaderData.AnalysisCheckType.NoAnalysis)
	{
	    return Task.FromResult(string.Empty);
	}

        ReportTableManager reportTableManager = tableManagerProvider.GetPreloadedBolts();
	if (reportTableManager == null)
	{
	    return Task.FromResult(string.Empty);
	}

        var resultBuilder = new StringBuilder();

    	// One row per bolt assembly name, taken from the full list. For example, six bolts from
    	// assemblies A, A, B, A, B, A give two rows: the first A and the first B.
    	IList<BoltCheckResData> designDataResults = GetDesignDataResults(lst);

        AddMainTable(resultBuilder, reportTableManager, lst);

        AddDesignDataTable(resultBuilder, designDataResults, reportTableManager);

        if(reportSetupData.ExplanationTableType == ReportSetupData.ExplanationTableTypes.ValidUnityCheck)
        {
            AddExplanations(resultBuilder);
        }

        // Formulas are appended whatever the explanation setting is; the formula setting alone
        // decides what is written.
        AddFormulas(resultBuilder, lst);

        symbolExplanationCollector.Add(printedTables);

        return Task.FromResult(resultBuilder.ToString());
    }

    private static IList<BoltCheckResData> GetDesignDataResults(IList<BoltCheckResData> currentResults)
    {
	return currentResults.GetDesignDataResults();
    }

    private void AddMainTable(StringBuilder stringBuilder, ReportTableManager reportTableManager, IList<BoltCheckResData> currentResults)
    {
	string title = connectionChecksResourceProvider.GetString("PreBolts");
	string id = "PreloadedBoltsMainTable";
	stringBuilder.Append(ProtocolHelpers.WriteChapterHeader(3, title, id));
	// Rows are keyed by plate UniqueId. Bolts whose Id matches no fastener of a plate's grids are
	// left out of the main table. Row order follows the plate groups, not the order of the input
	// list.
	IDictionary<int, IEnumerable<BaseCheckResData>> groupedConnectorResults = currentResults.OfType<BaseCheckResData>().GetGroupedConnectorResults(connectionModel);
	SimpleTable simpleTable = new SimpleTable(groupedConnectorResults.Values.SelectMany((IEnumerable<BaseCheckResData> x) => x), reportTableManager.GetMainTableColumnDefinitions())
	{
	    UseAlternatingRowBackground = false,
            ImagesForRows = GetImagesForRows(groupedConnectorResults)
	};
	stringBuilder.Append(ProtocolHelpers.WriteSimpleTable(simpleTable, cultureInfo));
	printedTables.Add(simpleTable);
    }

    private IImagesForRows GetImagesForRows(IDictionary<int, IEnumerable<BaseCheckResData>> groupedResults)
    {
	string headerLabel = connectionChecksResourceProvider.GetString("ShapeCaption");
	return ChecksHelper.GetImagesForRows(imagesForRowsProvider, groupedResults, connectionModel, headerLabel);
    }

    private void AddDesignDataTable(StringBuilder stringBuilder, IList<BoltCheckResData> designDataResults, ReportTableManager reportTableManager)
    {
        // No extra explanations are supplied for the design data table.
        AddDesignDataTableBase(stringBuilder, designDataResults, reportTableManager, new Dictionary<object, string>());
    }

    private void AddDesignDataTableBase(StringBuilder stringBuilder, IList<BoltCheckResData> designDataResults, ReportTableManager reportTableManager, Dictionary<object, string> additionalExplanations)
    {
	// When the manager reports no design data, nothing is written, and no table is added to
	// printedTables for the explanation.
	if (!reportTableManager.IsAnyDesignTableData())
	{
	    return;
	}
	string title = connectionChecksResourceProvider.GetString("DesignData");
	string id = "PreloadedBoltsDesignDataTable";
	// Level 4 puts this table under the level-3 main chapter.
	stringBuilder.Append(ProtocolHelpers.WriteChapterHeader(4, title, id));
	SimpleTable simpleTable = new SimpleTable(designDataResults, reportTableManager.GetDesignDataTableColumnDefinitions(), additionalExplanations)
	{
	    UseAlternatingRowBackground = false
	};
	stringBuilder.Append(ProtocolHelpers.WriteSimpleTable(simpleTable, cultureInfo));
	printedTables.Add(simpleTable);
    }

    private void AddExplanations(StringBuilder stringBuilder)
    {
	string title = connectionChecksResourceProvider.GetString("Explanation");
	string id = "PreloadedBoltsExplanation";
	stringBuilder.Append(ProtocolHelpers.WriteExplanationTableWithoutTableHeaderAndGrids(printedTables, title, id, cultureInfo));
    }

    private void AddFormulas(StringBuilder stringBuilder, IList<BoltCheckResData> currentResults)
    {
	// WithoutFormulas yields nothing, ExtremeResultOnly yields at most one result, and AllResults
	// yields every non-null result. Any other enum value throws SwitchExpressionException.
	IEnumerable<BoltCheckResData> formulaResults = reportSetupData.Formulas switch
	{
	    ReportSetupData.eFormulas.WithoutFormulas => Array.Empty<BoltCheckResData>(), 
	    ReportSetupData.eFormulas.ExtremeResultOnly => GetExtremeResultOnly(currentResults), 
	    ReportSetupData.eFormulas.AllResults => from x in currentResults
	    where x != null
	    select x, 
	    _ => throw new SwitchExpressionException(reportSetupData.Formulas), 
	};
	foreach (BoltCheckResData result in formulaResults)
	{
	    AppendFormulasForResult(stringBuilder, result);
	}
    }

    private static IEnumerable<BoltCheckResData> GetExtremeResultOnly(IList<BoltCheckResData> currentResults)
    {
	return currentResults.GetExtremeResultAsMaxUnityCheck();
    }

    private void AppendFormulasForResult(StringBuilder stringBuilder, BoltCheckResData result)
    {
	// The result name is passed to string.Format as argument {0} of the translated text.
	string title = string.Format(connectionChecksResourceProvider.GetString("DetailResultFor"), result.Name);
	string id = "PreloadedBoltsFormulas";
	stringBuilder.Append(ProtocolHelpers.WriteChapterHeader(4, title, id));
	// A generator is requested for each result, always with HTML output.
	var formulaGenerator = codeObjFactory.GetFormulasGenerator(ConnOutputType.Html);
	stringBuilder.Append(formulaGenerator.GetFormulas(result));
    }
}
