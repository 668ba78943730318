/*
 * Writes the overall check summary as a single HTML table under a level-3 chapter header.
 * BuildAsync wraps each summary value in a row object that carries the report culture, then asks
 * the table manager provider for the summary column layout. It returns an empty string when there
 * are no rows or no layout. Unlike the stiffness and timber bolt sections, it runs for every
 * analysis type and registers nothing with a symbol explanation collector.
 */
namespace PrideZa.Connections.Report.Sections
{
  using ConModeler.ConnectionPlugIn;
  using PrideZa.Connections.Report.Helpers;
  using PrideZa.Connections.Report.Tables;
  using PrideZa.SteelCommon.Translations.Providers;
  using PrideZa.ReportTools;
  using System.Globalization;
  using System.Linq;
  using System.Text;
  using System.Threading;
  using System.Threading.Tasks;

  /// <summary>
  /// Represents a report section that displays the check summary.
  /// </summary>
  public class CheckSummary : IReportSection
  {
    private readonly CultureInfo cultureInfo;
    private readonly IConnectionChecksResourceProvider connectionChecksResourceProvider;
    private readonly CheckResultsData results;    
    private readonly ITableManagerProvider tableManagerProvider;

    /// <summary>
    /// Initializes a new instance of the <see cref="CheckSummary"/> class.
    /// </summary>
    /// <param name="cultureInfo">The culture info.</param>
    /// <param name="connectionChecksResourceProvider">The connection checks resource provider.</param>
    /// <param name="results">The check results.</param>
    /// <param name="tableManagerProvider">The table manager provider.</param>
    public CheckSummary(
      CultureInfo cultureInfo,
      IConnectionChecksResourceProvider connectionChecksResourceProvider,
      CheckResultsData results,      
      ITableManagerProvider tableManagerProvider)
    {
      this.cultureInfo = cultureInfo;
      this.connectionChecksResourceProvider = connectionChecksResourceProvider;
      this.results = results;      
      this.tableManagerProvider = tableManagerProvider;
    }

    public Task<string> BuildAsync(CancellationToken cancellationToken)
    {
      // A null results object or Summary dictionary leaves the list null; otherwise every value
      // becomes a SummaryTableRow built with this section's culture.
      var currentResults = this.results?.Summary?.Values.Select(x => new SummaryTableRow(this.cultureInfo, x)).ToList();
      if (currentResults == null || currentResults.Count == 0)
      {
        return Task.FromResult(string.Empty);
      }

      // The column layout comes from the provider; without one, no section is written even when
      // rows exist.
      var reportTableManager = this.tableManagerProvider.GetSummary();
      if (reportTableManager == null)
      {
        return Task.FromResult(string.Empty);
      }

      var stringBuilder = new StringBuilder();
      this.AddMainTable(stringBuilder, reportTableManager, currentResults);

      return Task.FromResult(stringBuilder.ToString());
    }

    private void AddMainTable(
      StringBuilder stringBuilder, 
      ReportTableManager reportTableManager, 
      System.Collections.Generic.IList<SummaryTableRow> currentResults)
    {
      string title = this.connectionChecksResourceProvider.GetString("Summary");
      string id = "SummaryMainTable";
      stringBuilder.Append(ProtocolHelpers.WriteChapterHeader(3, title, id));

      // Rows come from the wrapped summary values and columns from the table manager; alternating
      // row shading is switched off for this table.
      var simpleTable = new SimpleTable(
        currentResults,
        reportTableManager.GetMainTableColumnDefinitions())
      {
        UseAlternatingRowBackground = false
      };

      stringBuilder.Append(ProtocolHelpers.WriteSimpleTable(simpleTable, this.cultureInfo));
    }
  }
}
