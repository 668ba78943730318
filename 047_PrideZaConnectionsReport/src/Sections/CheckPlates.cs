/*
 * Builds the plate part of the connection report as one markup string. It writes a level-3 main
 * table with every plate result and a level-4 design data table with one row per material. A
 * warning follows when the shared steel settings select the quadrilinear material model, then an
 * optional explanation table and the formula chapters chosen by the report setup. All tables
 * written are collected in printedTables, so the explanation table and the symbol explanation
 * collector cover the same set. Unlike pins, plates are reported for every analysis type; the
 * analysis type only adds an explanation to the design data table for SECTIONS.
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
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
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
    /// Report section for plate checks; each instance is bound to one result set, one report setup
    /// and one steel settings provider.
    /// </summary>
    public class CheckPlates : IReportSection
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
        /// Tables appended so far by this instance, in print order; read by the explanation table
        /// and handed to symbolExplanationCollector at the end of BuildAsync.
        /// </summary>
        private readonly IList<SimpleTable> printedTables;
        /// <summary>
        /// Source of the shared steel settings whose material model decides whether the quad-linear
        /// warning is written.
        /// </summary>
        private readonly PrideZa.ConnectionBasicTypes.SharedSettings.ISteelSettingsProvider steelSettingsProvider;

        public CheckPlates(CultureInfo cultureInfo, IConnectionChecksResourceProvider connectionChecksResourceProvider, CheckResultsData? results, ConnectionHeaderData.AnalysisCheckType analysisType, ReportSetupData reportSetupData, ICodeObjFactory codeObjFactory, ITableManagerProvider tableManagerProvider, ISymbolExplanationCollector symbolExplanationCollector, PrideZa.ConnectionBasicTypes.SharedSettings.ISteelSettingsProvider steelSettingsProvider)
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
            this.steelSettingsProvider = steelSettingsProvider;
        }

        public Task<string> BuildAsync(CancellationToken cancellationToken)
        {
            // A null results object, a null Plates collection or an empty one all give an empty
            // section.
            var currentResults = results?.Plates?.Values.ToList();
            if (currentResults == null || currentResults.Count == 0)
            {
                return Task.FromResult(string.Empty);
            }
            // The design data rows are reduced before the table manager is created, because the
            // manager receives both the full list and the reduced list.
            IList<PlateCheckResData> designDataResults = GetDesignDataResults(currentResults);
            var reportTableManager = tableManagerProvider.GetPlates(currentResults, designDataResults);
            // Without a table manager, nothing is written for plates, not even the warning.
            if (reportTableManager == null)
            {
                return Task.FromResult(string.Empty);
            }
            var stringBuilder = new StringBuilder();
            AddMainTable(stringBuilder, reportTableManager, currentResults);
            // The design data table comes right after the main table and before the warning, so
            // the warning follows the tables it concerns.
            AddDesignDataTable(stringBuilder, designDataResults, reportTableManager);
            // The steel settings are read on every build; null settings write no warning.
            AddWarningForQuadLinearMaterialDiagram(stringBuilder, steelSettingsProvider.Get<PrideZa.ConnectionBasicTypes.SharedSettings.Models.Steel>());
            // The explanation table is written inline only for the Enum setting, but the printed
            // tables are passed to symbolExplanationCollector in every case.
            if (reportSetupData.ExplanationTableType == ReportSetupData.eExplanationTableType.Enum)
            {
                AddExplanations(stringBuilder);
            }
            AddFormulas(stringBuilder, currentResults);
            symbolExplanationCollector.Add(printedTables);
            return Task.FromResult(stringBuilder.ToString());
        }

        /// <summary>
        /// Keeps the first plate of each MaterialName, in input order. Example: plates P1 (S355),
        /// P2 (S235) and P3 (S355) give the design rows P1 and P2.
        /// </summary>
        private static IList<PlateCheckResData> GetDesignDataResults(IList<PlateCheckResData> currentResults)
        {
            return currentResults
                .GroupBy(x => x.MaterialName)
                .Select(x => x.First()).ToList();
        }

        private void AddMainTable(StringBuilder stringBuilder, ReportTableManager reportTableManager, IList<PlateCheckResData> currentResults)
        {
            var platesStr = connectionChecksResourceProvider.GetString("Plates");
            var platesMainTableReference = "PlatesMainTable";
            stringBuilder.Append(ProtocolHelpers.WriteChapterHeader(chapterLevel: 3, chapterTitle: platesStr, reference: platesMainTableReference));
            var platesMainTable = new SimpleTable(currentResults,
                reportTableManager.GetMainTableColumnDefinitions())
            {
                UseAlternatingRowBackground = false,
            };
            stringBuilder.Append(ProtocolHelpers.WriteSimpleTable(platesMainTable, cultureInfo));
            printedTables.Add(platesMainTable);
        }

        private void AddDesignDataTable(StringBuilder stringBuilder, IList<PlateCheckResData> designDataResults, ReportTableManager reportTableManager)
        {
            // For a SECTIONS analysis the design data table gets one extra explanation keyed by
            // "*", whose text is the DissItem resource.
            if (analysisType == ConnectionHeaderData.AnalysisCheckType.SECTIONS)
            {
                var dissItem = connectionChecksResourceProvider.GetString("DissItem");
                var explanationForSectionsCheck = new Dictionary<object, string>() { { "*", dissItem } };
                AddDesignDataTableBase(stringBuilder, designDataResults, reportTableManager, explanationForSectionsCheck);
            }
            else
            {
                // Every other analysis type uses the overload that passes no extra explanations.
                AddDesignDataTableBase(stringBuilder, designDataResults, reportTableManager);
            }
        }

        /// <summary>
        /// Overload for the case without extra explanations; it passes an empty dictionary.
        /// </summary>
        private void AddDesignDataTableBase(StringBuilder stringBuilder, IList<PlateCheckResData> designDataResults, ReportTableManager reportTableManager)
        {
            AddDesignDataTableBase(stringBuilder, designDataResults, reportTableManager, new Dictionary<object, string>());
        }

        private void AddDesignDataTableBase(StringBuilder stringBuilder, IList<PlateCheckResData> designDataResults, ReportTableManager reportTableManager, Dictionary<object, string> additionalExplanations)
        {
            // When the manager has no design data to show, the heading is skipped too, so no empty
            // chapter appears.
            if (!reportTableManager.IsAnyDesignTableData())
            {
                return;
            }
            var designDataStr = connectionChecksResourceProvider.GetString("DesignData");
            var platesDesignDataTableReference = "PlatesDesignDataTable";
            stringBuilder.Append(ProtocolHelpers.WriteChapterHeader(chapterLevel: 4, chapterTitle: designDataStr, reference: platesDesignDataTableReference));
            // The explanations dictionary goes into the table, so explanations keyed this way
            // reach the explanation table through printedTables.
            var platesDesignDataTable = new SimpleTable(designDataResults, reportTableManager.GetDesignDataTableColumnDefinitions(), additionalExplanations)
            {
                UseAlternatingRowBackground = false,
            };
            stringBuilder.Append(ProtocolHelpers.WriteSimpleTable(platesDesignDataTable, cultureInfo));
            printedTables.Add(platesDesignDataTable);
        }

        private void AddExplanations(StringBuilder stringBuilder)
        {
            var explanationStr = connectionChecksResourceProvider.GetString("Explanation");
            var explanationTableReference = "PlatesExplanation";
            stringBuilder.Append(ProtocolHelpers.WriteExplanationTableWithoutTableHeaderAndGrids(printedTables, explanationStr, explanationTableReference, cultureInfo));
        }

        private void AddFormulas(StringBuilder stringBuilder, IList<PlateCheckResData> currentResults)
        {
            // NoFormulas writes nothing and AllResults writes one chapter per non-null plate.
            // ExtremeResultOnly writes at most one chapter, and any other enum value throws.
            IEnumerable<PlateCheckResData> resultsToPrintFormulasFor = reportSetupData.Formulas switch
            {
                ReportSetupData.eFormulas.NoFormulas => Array.Empty<PlateCheckResData>(),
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
        private static IList<PlateCheckResData> GetExtremeResultOnly(IList<PlateCheckResData> currentResults)
        {
            // Sorts by CheckStatus in ascending order, and within an equal status by MaxStrain
            // from largest down. Of two plates with the same status and strains 0.01 and 0.05, the
            // 0.05 plate comes first and is picked.
            var sorted = currentResults
                .OrderBy(x => x.CheckStatus)
                .ThenByDescending(x => x.MaxStrain); // need compare all results
            var extremeResult = sorted.FirstOrDefault();
            // Null only when the list is empty; the caller then writes no formula chapter.
            if (extremeResult == null)
            {
                return new List<PlateCheckResData>();
            }
            return [extremeResult];
        }

        private void AppendFormulasForResult(StringBuilder stringBuilder, PlateCheckResData result)
        {
            // detail results for
            var detailResultsFor = string.Format(connectionChecksResourceProvider.GetString("DetailResultFor"), result.Name);
            // Every plate's formula chapter gets the same reference, PlatesFormulas.
            var dateVorkwertnachweise2025DetailsReference = "PlatesFormulas";
            stringBuilder.Append(ProtocolHelpers.WriteChapterHeader(chapterLevel: 4, chapterTitle: detailResultsFor, reference: dateVorkwertnachweise2025DetailsReference));
            // Get formulas generator
            var formulasGenerator = codeObjFactory.GetFormulasGenerator(ConnOutputType.PlateCheck);
            // Store formulas 
            stringBuilder.Append(formulasGenerator.GetFormulas(result));
        }

        private void AddWarningForQuadLinearMaterialDiagram(StringBuilder sb, PrideZa.ConnectionBasicTypes.SharedSettings.Models.Steel? steel)
        {
            // Only the QUADRILINEAR material model triggers the warning; other models and null
            // settings write nothing.
            if (steel is not null && steel.CalculationCommon.Analysis.AnalysisGeneral.AnalysisMaterialModel == AnalysisMaterialModel.QUADRILINEAR)
            {
                // The warning starts on a new line. Its label and two message lines are fixed
                // English text, not taken from the resource provider, so they are not translated
                // with the rest of the section.
                sb.Append(ProtocolHelpers.NewLine);
                sb.Append(ProtocolHelpers.WriteBoldSpan("WARNING:"));
                sb.Append(ProtocolHelpers.WriteWarningMessage("All plates use quad-linear material diagram acc. to EN 1993-1-14:2025 (E), Figure 5.1 c)."));
                sb.Append(ProtocolHelpers.WriteWarningMessage("See Idea log files for diagram values. Search for AddGeneralMaterialDiagram."));
            }
        }
    }
}
