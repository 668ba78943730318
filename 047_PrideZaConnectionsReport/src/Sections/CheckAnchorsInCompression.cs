/*
 * Turns the compression results of anchors into a report fragment returned as a string. The
 * fragment holds a level-3 main table with row images, a level-4 design data table when the table
 * manager has design data, an optional explanation table and formula chapters. Every table written
 * is kept in printedTables. The explanation table is built from that list, and the list is handed
 * to the symbol explanation collector last, so the tables must be written first. Nothing is
 * produced when there are no results, when the analysis type is ArbitraryForces or when no table
 * manager is returned.
 */
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Model;
using SyneLin.WsBasicTypes;
using SyneLin.WsLibCssService;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.Connections.Report.Formulas;
using PrideZa.Connections.Report.Helpers;
using PrideZa.Connections.Report.Providers;
using PrideZa.Connections.Report.Tables;
using PrideZa.ReportTools;
using PrideZa.ReportTools.ReportBuilder.ImagesForRows;
using PrideZa.SteelCommon.Translations.Providers;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using static PrideZa.Connections.Report.Sections.ChecksHelper;

namespace PrideZa.Connections.Report.Sections
{
    /// <summary>
    /// Builds check of anchors in compression
    /// </summary>
    public class CheckAnchorsInCompression : IReportSection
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
        private readonly CodeType codeType;
        /// <summary>
        /// Tables in the order they were written. AddExplanations and symbolExplanationCollector
        /// read it, so it must be filled before they run. It is never cleared, so a second
        /// BuildAsync call on the same instance appends to it again.
        /// </summary>
        private readonly IList<SimpleTable> printedTables;

        public CheckAnchorsInCompression(
            CultureInfo cultureInfo,
            IConnectionChecksResourceProvider connectionChecksResourceProvider,
            CheckResultsData results,
            ConnectionHeaderData.AnalysisCheckType analysisType,
            ReportSetupData reportSetupData,
            ICodeObjFactory codeObjFactory,
            IConnectionModel connectionModel,
            IImagesForRowsProvider imagesForRowsProvider,
            ITableManagerProvider tableManagerProvider,
            ISymbolExplanationCollector symbolExplanationCollector,
            CodeType codeType)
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
            this.codeType = codeType;
            printedTables = new List<SimpleTable>();
        }

        /// <inheritdoc />
        public Task<string> BuildAsync(System.Threading.CancellationToken cancellationToken)
        {
            // The null-conditional chain turns a missing results object or a missing
            // BoltsAnchorCompression dictionary into null, so those cases and an empty dictionary
            // all take the empty-string return below.
            List<BoltCheckResData> currentResults = results?.BoltsAnchorCompression?.Values.ToList();
            if (currentResults == null || currentResults.Count == 0
                || analysisType == ConnectionHeaderData.AnalysisCheckType.ArbitraryForces)
                return Task.FromResult(string.Empty);

            // A null manager means no columns can be laid out, so the whole section is skipped
            // rather than written without a table.
            ReportTableManager reportTableManager = tableManagerProvider.GetAnchorsInCompression(currentResults);
            if (reportTableManager == null)
                return Task.FromResult(string.Empty);

            StringBuilder stringBuilder = new StringBuilder();

            // Used only by the design data table, which is still left out when the manager reports
            // no design data.
            IList<BoltCheckResData> designDataResults = GetDesignDataResults(currentResults);

            // The main table and then the design data table each add themselves to printedTables,
            // which the explanation step reads, so these calls must come before it.
            AddMainTable(stringBuilder, reportTableManager, currentResults);
            AddDesignDataTable(stringBuilder, designDataResults, reportTableManager);

            if (reportSetupData.ExplanationTableType == ReportSetupData.eExplanationTable.Show)
                AddExplanations(stringBuilder);
            // Formulas are written only for code types where the anchor check is implemented. The
            // tables above are written either way.
            if (codeType.IsCheckOfAnchorsImplemented())
                AddFormulas(stringBuilder, currentResults);

            // Passes every printed table whatever the explanation setting, so symbols still reach
            // the collector when the explanation table is hidden.
            symbolExplanationCollector.Add(printedTables);

            // All work is synchronous, so the task is already complete and the cancellation token
            // is never checked.
            return Task.FromResult(stringBuilder.ToString());
        }

        private static IList<BoltCheckResData> GetDesignDataResults(IList<BoltCheckResData> currentResults)
        {
            return ChecksHelper.GetDesignDataResults(currentResults);
        }

        private void AddMainTable(StringBuilder stringBuilder, ReportTableManager reportTableManager, IList<BoltCheckResData> currentResults)
        {
            string chapterName = GetMainTableHeader();
            string anchor = "AnchorsInCompressionMainTable";

            stringBuilder.Append(ProtocolHelpers.WriteChapterHeader(3, chapterName, anchor));

            // ChecksHelper groups the results with the connection model. The rows are the groups
            // flattened in dictionary order, and the same grouping is passed to GetImagesForRows
            // so the images come from the same groups as the rows.
            IDictionary<int, IEnumerable<BaseCheckResData>> groupedResults = ChecksHelper.GetGroupedConnectorResults(currentResults.OfType<BaseCheckResData>(), connectionModel);

            var table = new SimpleTable(groupedResults.Values.SelectMany(x => x), reportTableManager.GetMainTableColumnDefinitions())
            {
                UseAlternatingRowBackground = false,
                ImagesForRows = GetImagesForRows(groupedResults),
            };

            stringBuilder.Append(ProtocolHelpers.WriteSimpleTable(table, cultureInfo));
            printedTables.Add(table);
        }

        private string GetMainTableHeader()
        {
            // Uses the AnchorsCaptionComp key when ChecksHelper reports the anchors as both
            // tensioned and compressed, and otherwise the AnchorsCaption key.
            return !ChecksHelper.AreAnchorsTensionedAndCompressed(results)
                ? connectionChecksResourceProvider.GetString("AnchorsCaption")
                : connectionChecksResourceProvider.GetString("AnchorsCaptionComp");
        }

        private IImagesForRows GetImagesForRows(IDictionary<int, IEnumerable<BaseCheckResData>> groupedResults)
        {
            string shapeCaption = connectionChecksResourceProvider.GetString("ShapeCaption");
            return ChecksHelper.GetImagesForRows(imagesForRowsProvider, groupedResults, connectionModel, shapeCaption);
        }

        private void AddDesignDataTable(StringBuilder stringBuilder, IList<BoltCheckResData> designDataResults, ReportTableManager reportTableManager)
        {
            // For anchors in compression no additional explanations are needed
            AddDesignDataTableBase(stringBuilder, designDataResults, reportTableManager, new Dictionary<object, string>());
        }

        /// <summary>
        /// Shared body for the design data table. It writes nothing, not even its header, when the
        /// manager reports no design table data. The extra explanations dictionary goes to
        /// SimpleTable, and here it is always empty.
        /// </summary>
        private void AddDesignDataTableBase(
            StringBuilder stringBuilder,
            IList<BoltCheckResData> designDataResults,
            ReportTableManager reportTableManager,
            Dictionary<object, string> additionalExplanations)
        {
            if (!reportTableManager.IsAnyDesignTableData())
                return;

            string designDataChapterName = connectionChecksResourceProvider.GetString("DesignData");
            string anchor = "AnchorsInCompressionDesignDataTable";
            stringBuilder.Append(ProtocolHelpers.WriteChapterHeader(4, designDataChapterName, anchor));

            var table = new SimpleTable(designDataResults, reportTableManager.GetDesignDataTableColumnDefinitions(), additionalExplanations)
            {
                UseAlternatingRowBackground = false,
            };

            stringBuilder.Append(ProtocolHelpers.WriteSimpleTable(table, cultureInfo));
            printedTables.Add(table);
        }

        private void AddExplanations(StringBuilder stringBuilder)
        {
            string explanationCaption = connectionChecksResourceProvider.GetString("Explanation");
            string anchor = "AnchorsInCompressionExplanation";

            // Built only from the tables recorded so far, that is, the main table and the design
            // data table if it was written.
            string explanations = ProtocolHelpers.WriteExplanationTableWithoutTableHeaderAndGrids(
                printedTables,
                explanationCaption,
                anchor,
                cultureInfo);

            stringBuilder.Append(explanations);
        }

        private void AddFormulas(StringBuilder stringBuilder, IList<BoltCheckResData> currentResults)
        {
            // Chooses which results get formulas: none, whatever ChecksHelper returns as the
            // extreme result, or all non-null results. An enum value with no matching case throws
            // SwitchExpressionException.
            var resultsForFormulas = reportSetupData.Formulas switch
            {
                ReportSetupData.eFormulas.DoNotShow => Array.Empty<BoltCheckResData>(),
                ReportSetupData.eFormulas.ShowExtremeOnly => GetExtremeResultOnly(currentResults),
                ReportSetupData.eFormulas.Show => currentResults.Where(x => x != null),
                _ => throw new System.Runtime.CompilerServices.SwitchExpressionException(reportSetupData.Formulas)
            };

            foreach (var result in resultsForFormulas)
            {
                AppendFormulasForResult(stringBuilder, result);
            }
        }

        private static IEnumerable<BoltCheckResData> GetExtremeResultOnly(IList<BoltCheckResData> currentResults)
        {
            return ChecksHelper.GetExtremeResultAsMaxUnityCheck(currentResults);
        }

        private void AppendFormulasForResult(StringBuilder stringBuilder, BoltCheckResData result)
        {
            // The resource string is a format pattern whose {0} placeholder is filled with
            // result.Name, giving the title of this result's level-4 chapter.
            string detailResultTitle = string.Format(connectionChecksResourceProvider.GetString("DetailResultFor"), result.Name);
            string anchor = "AnchorsInCompressionFormulas";

            stringBuilder.Append(ProtocolHelpers.WriteChapterHeader(4, detailResultTitle, anchor));

            // The generator is picked by the Bolts output type, so anchor results get the bolts
            // formulas generator. Its text is appended straight under the header.
            var formulasGenerator = codeObjFactory.GetFormulasGenerator(PrideZa.ConnectionBasicTypes.Data.ConnOutputType.Bolts);
            stringBuilder.Append(formulasGenerator.GetFormulas(result));
        }
    }
}
