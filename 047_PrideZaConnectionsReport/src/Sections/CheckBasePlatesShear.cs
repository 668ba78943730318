/*
 * Turns base plate shear results into a report fragment returned as a string, made of a level-3
 * main table, an optional explanation table and formula chapters chosen by the report settings.
 * Tables are recorded in printedTables, which feeds the explanation table and is passed to the
 * symbol explanation collector after all output, so the main table must be written first. Nothing
 * is written when the results are missing or empty, when the analysis type is ArbitraryForces or
 * when no table manager is returned.
 */
using ConModeler.ConnectionPlugIn;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.Connections.Report.Formulas;
using PrideZa.Connections.Report.Helpers;
using PrideZa.Connections.Report.Tables;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.Translations.Providers;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace PrideZa.Connections.Report.Sections
{
    /// <summary>
    /// Builds check of Base Plate Shear
    /// </summary>
    public class CheckBasePlatesShear : IReportSection
    {
        private readonly CultureInfo cultureInfo;
        private readonly IConnectionChecksResourceProvider connectionChecksResourceProvider;
        /// <summary>
        /// Nullable. BuildAsync treats null here the same as an absent or empty shear dictionary.
        /// </summary>
        private readonly CheckResultsData? results;
        private readonly ConnectionHeaderData.AnalysisCheckType analysisType;
        private readonly ReportSetupData reportSetupData;
        private readonly ICodeObjFactory codeObjFactory;
        private readonly ITableManagerProvider tableManagerProvider;
        private readonly ISymbolExplanationCollector symbolExplanationCollector;
        /// <summary>
        /// Tables written so far. AddExplanations reads this list, and it is handed to the
        /// collector once all output is written. It is never cleared between calls.
        /// </summary>
        private readonly IList<SimpleTable> printedTables;

        public CheckBasePlatesShear(
            CultureInfo cultureInfo,
            IConnectionChecksResourceProvider connectionChecksResourceProvider,
            CheckResultsData? results,
            ConnectionHeaderData.AnalysisCheckType analysisType,
            ReportSetupData reportSetupData,
            ICodeObjFactory codeObjFactory,
            ITableManagerProvider tableManagerProvider,
            ISymbolExplanationCollector symbolExplanationCollector)
        {
            this.cultureInfo = cultureInfo;
            this.connectionChecksResourceProvider = connectionChecksResourceProvider;
            this.results = results;
            this.analysisType = analysisType;
            this.reportSetupData = reportSetupData;
            this.codeObjFactory = codeObjFactory;
            this.tableManagerProvider = tableManagerProvider;
            this.symbolExplanationCollector = symbolExplanationCollector;
            printedTables = new List<SimpleTable>();
        }

        /// <inheritdoc />
        public Task<string> BuildAsync(System.Threading.CancellationToken cancellationToken)
        {
            // Null results, a null BasePlateShear dictionary and an empty one all end in the
            // empty-string return.
            List<BasePlateShearCheckResData>? currentResults = results?.BasePlateShear?.Values.ToList();
            if (currentResults == null || currentResults.Count == 0 ||
                analysisType == ConnectionHeaderData.AnalysisCheckType.ArbitraryForces)
                return Task.FromResult(string.Empty);

            var reportTableManager = tableManagerProvider.GetBasePlatesShear(currentResults);
            // Without a manager there are no column definitions, so the section is skipped.
            if (reportTableManager == null)
                return Task.FromResult(string.Empty);

            StringBuilder stringBuilder = new StringBuilder();
            AddMainTable(stringBuilder, reportTableManager, currentResults);
            if (reportSetupData.ExplanationTableType == ReportSetupData.eExplanationTable.Show)
                AddExplanations(stringBuilder);
            // Unlike the anchors section, there is no code-type condition here, so formulas depend
            // only on the Formulas setting. There is also no design data table, so printedTables
            // holds just the main table.
            AddFormulas(stringBuilder, currentResults);
            symbolExplanationCollector.Add(printedTables);

            // The work is synchronous, so the returned task is already complete and the token is
            // never checked.
            return Task.FromResult(stringBuilder.ToString());
        }

        private void AddMainTable(StringBuilder stringBuilder, ReportTableManager reportTableManager, IList<BasePlateShearCheckResData> currentResults)
        {
            string chapterName = connectionChecksResourceProvider.GetString("BasePlateShear");
            string anchor = "BasePlatesShearMainTable";

            stringBuilder.Append(ProtocolHelpers.WriteChapterHeader(3, chapterName, anchor));

            // Rows are the results in list order, with no grouping and no row images.
            var table = new SimpleTable(currentResults, reportTableManager.GetMainTableColumnDefinitions())
            {
                UseAlternatingRowBackground = false,
            };

            stringBuilder.Append(ProtocolHelpers.WriteSimpleTable(table, cultureInfo));
            printedTables.Add(table);
        }
        private void AddExplanations(StringBuilder stringBuilder)
        {
            string explanationCaption = connectionChecksResourceProvider.GetString("Explanation");
            string anchor = "BasePlatesShearExplanation";

            // Built from printedTables, which at this point holds only the main table.
            string explanations = ProtocolHelpers.WriteExplanationTableWithoutTableHeaderAndGrids(
                printedTables,
                explanationCaption,
                anchor,
                cultureInfo);

            stringBuilder.Append(explanations);
        }

        private void AddFormulas(StringBuilder stringBuilder, IList<BasePlateShearCheckResData> currentResults)
        {
            // Chooses which results get formulas: none, whatever ChecksHelper returns as the
            // extreme result, or every non-null result. An enum value with no matching case throws
            // SwitchExpressionException.
            var resultsForFormulas = reportSetupData.Formulas switch
            {
                ReportSetupData.eFormulas.DoNotShow => Array.Empty<BasePlateShearCheckResData>(),
                ReportSetupData.eFormulas.ShowExtremeOnly => GetExtremeResultOnly(currentResults),
                ReportSetupData.eFormulas.Show => currentResults.Where(x => x != null),
                _ => throw new System.Runtime.CompilerServices.SwitchExpressionException(reportSetupData.Formulas)
            };

            foreach (var result in resultsForFormulas)
            {
                AppendFormulasForResult(stringBuilder, result);
            }
        }

        private static IEnumerable<BasePlateShearCheckResData> GetExtremeResultOnly(IList<BasePlateShearCheckResData> currentResults)
        {
            return ChecksHelper.GetExtremeResultAsMaxUnityCheck(currentResults);
        }

        private void AppendFormulasForResult(StringBuilder stringBuilder, BasePlateShearCheckResData result)
        {
            // result.Name fills the {0} placeholder of the resource pattern to form this result's
            // level-4 chapter title.
            string detailResultTitle = string.Format(connectionChecksResourceProvider.GetString("DetailResultFor"), result.Name);
            string anchor = "BasePlatesShearFormulas";

            stringBuilder.Append(ProtocolHelpers.WriteChapterHeader(4, detailResultTitle, anchor));

            // The generator is picked by the BasePlateShear output type, and its formula text is
            // appended straight under the header.
            var formulasGenerator = codeObjFactory.GetFormulasGenerator(PrideZa.ConnectionBasicTypes.Data.ConnOutputType.BasePlateShear);
            stringBuilder.Append(formulasGenerator.GetFormulas(result));
        }
    }
}
