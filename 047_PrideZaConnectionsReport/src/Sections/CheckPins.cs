/*
 * Builds the pin part of the connection report as one markup string: a level-3 chapter with the
 * main result table for all pins, a level-4 design data table for the replaceable pins, an
 * optional explanation table, and one level-4 formula chapter per selected result. Every table
 * written goes into printedTables, so the explanation table and the symbol explanation collector
 * both see exactly the tables already appended. BuildAsync is the only entry point; it does all
 * its work synchronously and returns a completed task.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using ConModeler.ConnectionPlugIn;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.Connections.Report.Formulas;
using PrideZa.Connections.Report.Helpers;
using PrideZa.Connections.Report.Tables;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.Translations;
using PrideZa.SteelCommon.Translations.Providers;

namespace PrideZa.Connections.Report.Sections
{
    /// <summary>
    /// Report section for pin checks; each instance is bound to one result set and one report
    /// setup, both passed to the constructor.
    /// </summary>
    public class CheckPins : IReportSection
    {
        private readonly CultureInfo cultureInfo;
        private readonly IConnectionChecksResourceProvider connectionChecksResourceProvider;
        private readonly CheckResultsData? results;
        private readonly ConnectionHeaderData.AnalysisCheckType analysisType;
        private readonly ReportSetupData reportSetupData;
        private readonly ICodeObjFactory codeObjFactory;
        private readonly ITableManagerProvider tableManagerProvider;
        private readonly ISymbolExplanationCollector symbolExplanationCollector;
        /// <summary>
        /// Tables appended so far by this instance, in print order; AddMainTable and
        /// AddDesignDataTableBase fill it, and AddExplanations and the end of BuildAsync read it.
        /// </summary>
        private readonly IList<SimpleTable> printedTables;

        public CheckPins(CultureInfo cultureInfo, IConnectionChecksResourceProvider connectionChecksResourceProvider, CheckResultsData? results, ConnectionHeaderData.AnalysisCheckType analysisType, ReportSetupData reportSetupData, ICodeObjFactory codeObjFactory, ITableManagerProvider tableManagerProvider, ISymbolExplanationCollector symbolExplanationCollector)
        {
            this.cultureInfo = cultureInfo;
            this.connectionChecksResourceProvider = connectionChecksResourceProvider;
            this.results = results;
            this.analysisType = analysisType;
            this.reportSetupData = reportSetupData;
            this.codeObjFactory = codeObjFactory;
            this.tableManagerProvider = tableManagerProvider;
            this.symbolExplanationCollector = symbolExplanationCollector;
            this.printedTables = new List<SimpleTable>();
        }

        public Task<string> BuildAsync(CancellationToken cancellationToken)
        {
            // A null results object and a null Pins collection both leave this null, which gives
            // an empty section.
            var currentResults = results?.Pins?.Values.ToList();
            // Pins are left out of a MEMBER analysis even when pin results exist.
            if (currentResults == null || currentResults.Count == 0 || analysisType == ConnectionHeaderData.AnalysisCheckType.MEMBER)
            {
                return Task.FromResult(string.Empty);
            }
            // The table manager picks the columns for these results; when none is returned,
            // nothing at all is written for pins.
            var reportTableManager = tableManagerProvider.GetPins(currentResults);
            if (reportTableManager == null)
            {
                return Task.FromResult(string.Empty);
            }
            var stringBuilder = new StringBuilder();
            AddMainTable(stringBuilder, reportTableManager, currentResults);
            // Deferred query: both Any and the design data table enumerate currentResults through
            // it again.
            var currentReplaceablePins = currentResults.Where(p => p.IsPinReplaceable);
            if (currentReplaceablePins.Any())
            {
                AddReplaceablePinsTable(stringBuilder, currentReplaceablePins, reportTableManager);
            }
            // The explanation table is written inline only for the Enum setting; the printed
            // tables still reach symbolExplanationCollector in every case.
            if (reportSetupData.ExplanationTableType == ReportSetupData.eExplanationTableType.Enum)
            {
                AddExplanations(stringBuilder);
            }
            // Formula chapters come after the tables and explanations, so they always end the
            // section.
            AddFormulas(stringBuilder, currentResults);
            // Passes on every table this section printed, including the replaceable pins table
            // when it was written.
            symbolExplanationCollector.Add(printedTables);
            return Task.FromResult(stringBuilder.ToString());
        }

        private void AddMainTable(StringBuilder stringBuilder, ReportTableManager reportTableManager, IList<PinCheckResData> currentResults)
        {
            var pinsStr = connectionChecksResourceProvider.GetString("Pins");
            var pinsMainTableReference = "PinsMainTable";
            stringBuilder.Append(ProtocolHelpers.WriteChapterHeader(chapterLevel: 3, chapterTitle: pinsStr, reference: pinsMainTableReference));
            var pinsMainTable = new SimpleTable(currentResults,
                reportTableManager.GetMainTableColumnDefinitions())
            {
                UseAlternatingRowBackground = false,
            };
            stringBuilder.Append(ProtocolHelpers.WriteSimpleTable(pinsMainTable, cultureInfo));
            printedTables.Add(pinsMainTable);
        }

        private void AddReplaceablePinsTable(StringBuilder stringBuilder, IEnumerable<PinCheckResData> replaceablePins, ReportTableManager reportTableManager)
        {
            // Pins add no extra explanations, so an empty dictionary is passed.
            AddDesignDataTableBase(stringBuilder, replaceablePins, reportTableManager, new Dictionary<object, string>());
        }

        private void AddDesignDataTableBase(StringBuilder stringBuilder, IEnumerable<PinCheckResData> replaceablePins, ReportTableManager reportTableManager, Dictionary<object, string> additionalExplanations)
        {
            // When the manager has no design data to show, the chapter heading is skipped too, so
            // no empty chapter appears.
            if (!reportTableManager.IsAnyDesignTableData())
            {
                return;
            }
            var replaceablePinsStr = connectionChecksResourceProvider.GetString("ReplaceablePins");
            var replaceablePinsDesignDataTableReference = "ReplaceablePinsDesignDataTable";
            stringBuilder.Append(ProtocolHelpers.WriteChapterHeader(chapterLevel: 4, chapterTitle: replaceablePinsStr, reference: replaceablePinsDesignDataTableReference));
            var replaceablePinsTable = new SimpleTable(replaceablePins, reportTableManager.GetDesignDataTableColumnDefinitions(), additionalExplanations)
            {
                UseAlternatingRowBackground = false,
            };
            stringBuilder.Append(ProtocolHelpers.WriteSimpleTable(replaceablePinsTable, cultureInfo));
            printedTables.Add(replaceablePinsTable);
        }

        private void AddExplanations(StringBuilder stringBuilder)
        {
            var explanationStr = connectionChecksResourceProvider.GetString("Explanation");
            var explanationTableReference = "PinsExplanation";
            stringBuilder.Append(ProtocolHelpers.WriteExplanationTableWithoutTableHeaderAndGrids(printedTables, explanationStr, explanationTableReference, cultureInfo));
        }

        private void AddFormulas(StringBuilder stringBuilder, IList<PinCheckResData> currentResults)
        {
            // With three pins, ExtremeResultOnly writes one formula chapter, AllResults up to
            // three (null entries are skipped), and NoFormulas none. Any other enum value throws.
            IEnumerable<PinCheckResData> resultsToPrintFormulasFor = reportSetupData.Formulas switch
            {
                ReportSetupData.eFormulas.NoFormulas => Array.Empty<PinCheckResData>(),
                ReportSetupData.eFormulas.ExtremeResultOnly => GetExtremeResultOnly(currentResults),
                ReportSetupData.eFormulas.AllResults => currentResults.Where(x => x != null),
                _ => throw new System.Runtime.CompilerServices.SwitchExpressionException(reportSetupData.Formulas)
            };
            foreach (var result in resultsToPrintFormulasFor)
            {
                AppendFormulasForResult(stringBuilder, result);
            }
        }

        /// <summary>
        /// Returns list with one or zero results
        /// </summary>
        private static IEnumerable<PinCheckResData> GetExtremeResultOnly(IList<PinCheckResData> currentResults)
        {
            // The selection is handed to ChecksHelper, which picks by the maximum unity check.
            return ChecksHelper.GetExtremeResultAsMaxUnityCheck(currentResults);
        }

        private void AppendFormulasForResult(StringBuilder stringBuilder, PinCheckResData result)
        {
            // The resource string is a format pattern whose first placeholder takes the pin's
            // Name.
            var detailResultsFor = string.Format(connectionChecksResourceProvider.GetString("DetailResultFor"), result.Name);
            var dateVorkwertnachweise2025DetailsReference = "PinsFormulas";
            // Every pin's formula chapter gets the same reference, PinsFormulas.
            stringBuilder.Append(ProtocolHelpers.WriteChapterHeader(chapterLevel: 4, chapterTitle: detailResultsFor, reference: dateVorkwertnachweise2025DetailsReference));
            // Get formulas generator
            var formulasGenerator = codeObjFactory.GetFormulasGenerator(ConnOutputType.PinCheckHighStrength);
            // Store formulas 
            stringBuilder.Append(formulasGenerator.GetFormulas(result));
        }
    }
}
