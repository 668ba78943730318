/*
 * Reports timber bolt check results as one table, optionally followed by its own explanation
 * table, unless the analysis is Simplified. BuildAsync writes the main table, which records itself
 * in printedTables. AddExplanations reads that list, so it must run after AddMainTable. The same
 * list is then handed to the symbol explanation collector, whether or not a local explanation was
 * written.
 */
namespace PrideZa.Connections.Report.Sections
{
  using ConModeler.ConnectionPlugIn;
  using PrideZa.Connections.Report.Helpers;
  using PrideZa.Connections.Report.Tables;
  using PrideZa.SteelCommon.Translations.Providers;
  using PrideZa.ReportTools;
  using System.Collections.Generic;
  using System.Globalization;
  using System.Linq;
  using System.Text;
  using System.Threading;
  using System.Threading.Tasks;

  /// <summary>
  /// Represents a report section that displays timber bolts check results including checks on yield and failure modes
  /// and explanations of abbreviations and formulas used in the checks on bolts.
  /// </summary>
  public class CheckTimberBolts : IReportSection
  {
    private readonly CultureInfo cultureInfo;
    private readonly IConnectionChecksResourceProvider connectionChecksResourceProvider;
    private readonly CheckResultsData results;
    private readonly ConnectionHeaderData.AnalysisCheckType analysisType;
    private readonly ReportSetupData reportSetupData;
    private readonly ITableManagerProvider tableManagerProvider;
    private readonly ISymbolExplanationCollector symbolExplanationCollector;
    /// <summary>
    /// Filled by AddMainTable and read afterwards by AddExplanations and the collector; created
    /// once in the constructor.
    /// </summary>
    private readonly IList<SimpleTable> printedTables;

    /// <summary>
    /// Initializes a new instance of the <see cref="CheckTimberBolts"/> class.
    /// </summary>
    /// <param name="cultureInfo">The culture info.</param>
    /// <param name="connectionChecksResourceProvider">The connection checks resource provider.</param>
    /// <param name="results">The check results.</param>
    /// <param name="analysisType">The analysis check type.</param>
    /// <param name="reportSetupData">The report setup data.</param>
    /// <param name="tableManagerProvider">The table manager provider.</param>
    /// <param name="symbolExplanationCollector">The symbol explanation collector.</param>
    public CheckTimberBolts(
      CultureInfo cultureInfo,
      IConnectionChecksResourceProvider connectionChecksResourceProvider,
      CheckResultsData results,
      ConnectionHeaderData.AnalysisCheckType analysisType,
      ReportSetupData reportSetupData,
      ITableManagerProvider tableManagerProvider,
      ISymbolExplanationCollector symbolExplanationCollector)
    {
      this.cultureInfo = cultureInfo;
      this.connectionChecksResourceProvider = connectionChecksResourceProvider;
      this.results = results;
      this.analysisType = analysisType;
      this.reportSetupData = reportSetupData;
      this.tableManagerProvider = tableManagerProvider;
      this.symbolExplanationCollector = symbolExplanationCollector;
      this.printedTables = new List<SimpleTable>();
    }

    public Task<string> BuildAsync(CancellationToken cancellationToken)
    {
      // A null results object or a null BoltCheckResDataTimbers dictionary leaves the list null;
      // only the dictionary values become rows.
      var currentResults = this.results?.BoltCheckResDataTimbers?.Values.ToList();
      // Only Simplified is excluded here; unlike the stiffness section, every other analysis type
      // still produces the table.
      if (currentResults == null || currentResults.Count == 0 || this.analysisType == ConnectionHeaderData.AnalysisCheckType.Simplified)
      {
        return Task.FromResult(string.Empty);
      }

      // The column layout comes from the provider; a null manager means no section, and nothing
      // reaches the collector.
      var reportTableManager = this.tableManagerProvider.GetTimberBolts();
      if (reportTableManager == null)
      {
        return Task.FromResult(string.Empty);
      }

      var stringBuilder = new StringBuilder();
      this.AddMainTable(stringBuilder, reportTableManager, currentResults);

      // The local explanation depends on ExplanationTableType being AllMethods, a different
      // setting from the separated-explanation check used by the stiffness section.
      if (this.reportSetupData.ExplanationTableType == ExplanationTableType.AllMethods)
      {
        this.AddExplanations(stringBuilder);
      }

      // Reached only after the main table is printed, so the collector always gets a list holding
      // that table.
      this.symbolExplanationCollector.Add(printedTables);

      return Task.FromResult(stringBuilder.ToString());
    }

    private void AddMainTable(
      StringBuilder stringBuilder,
      ReportTableManager reportTableManager,
      System.Collections.Generic.IList<BoltCheckResDataTimber> currentResults)
    {
      string title = this.connectionChecksResourceProvider.GetString("BoltsTimber");
      string id = "TimberBoltMainTable";
      stringBuilder.Append(ProtocolHelpers.WriteChapterHeader(3, title, id));

      // Each BoltCheckResDataTimber value is one row, with columns defined by the table manager
      // and alternating shading switched off.
      var simpleTable = new SimpleTable(
        currentResults,
        reportTableManager.GetMainTableColumnDefinitions())
      {
        UseAlternatingRowBackground = false
      };
      stringBuilder.Append(ProtocolHelpers.WriteSimpleTable(simpleTable, this.cultureInfo));
      // Recorded so the explanation table and the collector cover this table's symbols.
      this.printedTables.Add(simpleTable);
    }

    private void AddExplanations(StringBuilder stringBuilder)
    {
      // The "Explanation" resource titles the block, which lists the symbols of every table in
      // printedTables.
      var explanationTitle = this.connectionChecksResourceProvider.GetString("Explanation");
      var explanationId = "TimberBoltExplanation";
      stringBuilder.Append(
          ProtocolHelpers.WriteExplanationTableWithoutTableHeaderAndGrids(
              this.printedTables,
              explanationTitle,
              explanationId,
              this.cultureInfo));
    }
  }
}
