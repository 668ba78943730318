/*
 * Turns the stored check results into one report section string, and an empty string means there
 * is nothing to print. BuildAsync chooses between the fatigue path and the standard anchor path,
 * based on the analysis type given at construction. The standard path writes a main table and a
 * design data table, then optionally explanations and per-anchor formulas. An anchor combination
 * status can stop the standard path early or hand it to the anchor-forces builder. Every table
 * written is appended to printedTables, so the explanation table and the symbol collector describe
 * exactly the tables already emitted and must run after them.
 */
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Model;
using SyneLin.WsLibCssService;
using PrideZa.Connections.Report.Extensions;
using PrideZa.Connections.Report.Formulas;
using PrideZa.Connections.Report.Helpers;
using PrideZa.Connections.Report.Providers;
using PrideZa.Connections.Report.Tables;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.ConnectionChecks.Service.Elteza;
using PrideZa.Connections.PresentationLogic.Formulas;

using PrideZa.ReportTools;
using PrideZa.ReportTools.ReportBuilder.ImagesForRows;
using PrideZa.ReportTools.ReportBuilder.TableManager;
using PrideZa.SteelCommon.Translations.Providers;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using CI.Common.UnitConverters;

namespace PrideZa.Connections.Report.Sections
{
    public class CheckAnchors : IReportSection
    {
        private readonly CultureInfo _cultureInfo;
        private readonly IConnectionChecksResourceProvider _connectionChecksResourceProvider;
        private readonly CheckResultsData _results;
        private readonly ConnectionHeaderData.AnalysisCheckType _analysisType;
        private readonly ReportSetupData _reportSetupData;
        private readonly ICodeObjFactory _codeObjFactory;
        private readonly IConnectionModel _connectionModel;
        private readonly IImagesForRowsProvider _imagesForRowsProvider;
        private readonly ITableManagerProvider _tableManagerProvider;
        private readonly ISymbolExplanationCollector _symbolExplanationCollector;
        private readonly CodeType _codeType;
        /// <summary>
        /// Grows in the order tables are written during a build. AddExplanations reads it, and it
        /// is passed as a whole to the symbol explanation collector.
        /// </summary>
        private readonly IList<SimpleTable> printedTables;

        public CheckAnchors(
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
            _cultureInfo = cultureInfo;
            _connectionChecksResourceProvider = connectionChecksResourceProvider;
            _results = results;
            _analysisType = analysisType;
            _reportSetupData = reportSetupData;
            _codeObjFactory = codeObjFactory;
            _connectionModel = connectionModel;
            _imagesForRowsProvider = imagesForRowsProvider;
            _tableManagerProvider = tableManagerProvider;
            _symbolExplanationCollector = symbolExplanationCollector;
            _codeType = codeType;

            printedTables = new List<SimpleTable>();
        }

        /// <summary>
        /// The whole section is produced synchronously on the caller's thread and returned as an
        /// already completed task.
        /// </summary>
        public Task<string> BuildAsync(CancellationToken cancellationToken)
        {
            if (_analysisType == ConnectionHeaderData.AnalysisCheckType.FatigueAnalysis)
            {
                return Task.FromResult(BuildFatigueTable());
            }
            return Task.FromResult(BuildTable());
        }

        string BuildTable()
        {
            // A missing results object or a missing anchor dictionary both yield null here, which
            // is treated the same as an empty result set.
            var currentResults = _results?.BoltsAnchor?.Values.ToList();
            if (currentResults == null || currentResults.Count == 0)
                return string.Empty;

            // The table manager is derived from these results and supplies the column definitions
            // for both tables. Null means there is nothing it can lay out.
            var reportTableManager = _tableManagerProvider.GetAnchors(currentResults);
            if (reportTableManager == null)
                return string.Empty;

            var eltezaCombinationStatusCode = EltezaAnchorDetector.GetEltezaCombinationStatusCode(_connectionModel);

            // For an unmatched material the section is left out entirely, before any table is
            // written.
            if (eltezaCombinationStatusCode == EltezaCombinationStatusCode.UnmatchedMaterial)
                return string.Empty;

            // Empty results go to the anchor-forces builder instead of the full check report.
            if (eltezaCombinationStatusCode == EltezaCombinationStatusCode.EmptyResults)
                return BuildAnchorForcesTable();

            StringBuilder stringBuilder = new StringBuilder();
            // The design data rows are a subset selected from the same results that feed the main
            // table.
            IList<BoltCheckResData> designDataResults = GetDesignDataResults(currentResults);

            // OfType both converts the list to the base type AddMainTable expects and skips any
            // null entries.
            AddMainTable(stringBuilder, reportTableManager, currentResults.OfType<BaseCheckResData>().ToArray());
            AddDesignDataTable(stringBuilder, designDataResults, reportTableManager);

            // This step comes after both tables because the explanation table is built from
            // printedTables.
            if (_reportSetupData.ExplanationTableType == ReportSetupData.eExplanationTable.SeparateExplanationTable)
                AddExplanations(stringBuilder);

            // Formula details are written only for design codes where the anchor check is
            // implemented, whatever the formula setting says.
            if (_codeType.IsCheckOfAnchorsImplemented())
                AddFormulas(stringBuilder, currentResults);

            // The collector gets the list only once every table of this section has been added.
            _symbolExplanationCollector.Add(printedTables);

            return stringBuilder.ToString();
        }

        private string BuildAnchorForcesTable() => string.Empty;

        /// <summary>
        /// Builds a stand-alone table with one row per anchor that passes anchorSelector and has at
        /// least one force record. N, Vx and Vy go through ForceConverter for unit display. It
        /// returns an empty string when no anchor qualifies.
        /// </summary>
        internal static string GetAnchorForcesTable(
            CheckResultsData resultsData,
            Predicate<BoltCheckResData> anchorSelector,
            CultureInfo cultureInfo)
        {
            var anchorRecords = GetAnchorLoads(resultsData, anchorSelector);
            if (anchorRecords.Count == 0)
                return string.Empty;

            var forceConverter = new ForceConverter();
            TableColumnDefinition[] columnDefinitions =
            {
                new TableColumnDefinition(nameof(AnchorLoad.Name), "Anchor"),
                new TableColumnDefinition(nameof(AnchorLoad.N), "N", forceConverter),
                new TableColumnDefinition(nameof(AnchorLoad.Vx), "Vx", forceConverter),
                new TableColumnDefinition(nameof(AnchorLoad.Vy), "Vy", forceConverter)
            };

            SimpleTable table = new SimpleTable(anchorRecords, columnDefinitions);
            return ProtocolHelpers.WriteSimpleTable(table, cultureInfo);
        }

        /// <summary>
        /// Only the first entry of AnchorForces is read, with Qy mapped to Vx and Qz to Vy. For
        /// example, an anchor "A1" whose first force is N=10, Qy=2, Qz=3 becomes the row A1, 10, 2,
        /// 3. Null dictionaries, null force lists and empty force lists all lead to no row.
        /// </summary>
        private static List<AnchorLoad> GetAnchorLoads(CheckResultsData resultsData, Predicate<BoltCheckResData> selector)
        {
            var boltAnchors = resultsData?.BoltsAnchor;
            if (boltAnchors == null || boltAnchors.Count == 0)
                return new List<AnchorLoad>();

            return boltAnchors.Values
                .Where(anchor => selector(anchor) && anchor.AnchorForces is not null && anchor.AnchorForces.Count > 0)
                .Select(anchor => new AnchorLoad(
                    anchor.Name,
                    anchor.AnchorForces[0].N,
                    anchor.AnchorForces[0].Qy,
                    anchor.AnchorForces[0].Qz))
                .ToList();
        }

        /// <summary>
        /// The column definitions bind to these property names through nameof, so renaming a
        /// property keeps its column bound.
        /// </summary>
        private record AnchorLoad(string Name, double N, double Vx, double Vy);

        private static IList<BoltCheckResData> GetDesignDataResults(IList<BoltCheckResData> currentResults)
        {
            return ChecksHelper.GetDesignDataResults(currentResults);
        }

        /// <summary>
        /// Writes a level-3 chapter header with its link target, then one table whose rows are
        /// emitted group by group. The same grouping is passed to GetImagesForRows for the shape
        /// images.
        /// </summary>
        private void AddMainTable(
            StringBuilder stringBuilder,
            ReportTableManager reportTableManager,
            IList<BaseCheckResData> currentResults)
        {
            var mainTableChapter = GetMainTableHeader();
            const string mainTableAnchorLink = "AnchorsMainTable";
            stringBuilder.Append(ProtocolHelpers.WriteChapterHeader(3, mainTableChapter, mainTableAnchorLink));

            IDictionary<int, IEnumerable<BaseCheckResData>> groups = 
                ChecksHelper.GetGroupedConnectorResults(currentResults, _connectionModel);

            // Flattening the group values keeps every group's rows together, in dictionary order.
            SimpleTable mainTable = new SimpleTable(
                    groups.Values.SelectMany(x => x),
                    reportTableManager.GetMainTableColumnDefinitions())
                {
                    UseAlternatingRowBackground = false,
                    ImagesForRows = GetImagesForRows(groups)
                };
            
            stringBuilder.Append(ProtocolHelpers.WriteSimpleTable(mainTable, _cultureInfo));

            printedTables.Add(mainTable);
        }

        private string GetMainTableHeader()
        {
            // The caption changes only when the results hold anchors that are both tensioned and
            // compressed.
            return ChecksHelper.AreAnchorsTensionedAndCompressed(_results)
                ? _connectionChecksResourceProvider.GetString("AnchorsCaptionTens")
                : _connectionChecksResourceProvider.GetString("AnchorsCaption");
        }

        private IImagesForRows GetImagesForRows(IDictionary<int, IEnumerable<BaseCheckResData>> groupedResults)
        {
            // The localized shape caption is handed to the helper together with the grouping, so
            // images are labelled in the report language.
            var shapeCaption = _connectionChecksResourceProvider.GetString("ShapeCaption");
            return ChecksHelper.GetImagesForRows(_imagesForRowsProvider, groupedResults, _connectionModel, shapeCaption);
        }

        private void AddDesignDataTable(
            StringBuilder stringBuilder,
            IList<BoltCheckResData> designDataResults,
            ReportTableManager reportTableManager)
        {
            // No extra explanations are supplied for anchors, so an empty dictionary is passed.
            AddDesignDataTableBase(stringBuilder, designDataResults, reportTableManager, new Dictionary<object, string>());
        }

        private void AddDesignDataTableBase(
            StringBuilder stringBuilder,
            IList<BoltCheckResData> designDataResults,
            ReportTableManager reportTableManager,
            Dictionary<object, string> additionalExplanations)
        {
            // With no design data, neither the header nor the table is written, and nothing is
            // added to printedTables.
            if (!reportTableManager.IsAnyDesignTableData())
                return;

            var designDataChapter = _connectionChecksResourceProvider.GetString("DesignData");
            const string designDataAnchorLink = "AnchorsDesignDataTable";
            stringBuilder.Append(ProtocolHelpers.WriteChapterHeader(4, designDataChapter, designDataAnchorLink));

            SimpleTable designTable = new SimpleTable(
                designDataResults, 
                reportTableManager.GetDesignDataTableColumnDefinitions(), 
                additionalExplanations)
                {
                    UseAlternatingRowBackground = false
                };
            
            stringBuilder.Append(ProtocolHelpers.WriteSimpleTable(designTable, _cultureInfo));

            printedTables.Add(designTable);
        }

        private void AddExplanations(StringBuilder stringBuilder)
        {
            var chapter = _connectionChecksResourceProvider.GetString("Explanation");
            const string anchorLink = "AnchorsExplanation";
            stringBuilder.Append(ProtocolHelpers.WriteExplanationTableWithoutTableHeaderAndGrids(printedTables, chapter, anchorLink, _cultureInfo));
        }

        private void AddFormulas(StringBuilder stringBuilder, IList<BoltCheckResData> currentResults)
        {
            // None prints nothing. ExtremeValuesOnly keeps what the helper picks as the maximum
            // unity check. All keeps every non-null result.
            IEnumerable<BoltCheckResData> toPrint = _reportSetupData.Formulas switch
            {
                ReportSetupData.eFormulas.None => Array.Empty<BoltCheckResData>(),
                ReportSetupData.eFormulas.ExtremeValuesOnly => GetExtremeResultOnly(currentResults),
                ReportSetupData.eFormulas.All => currentResults.Where(x => x is not null)
            };

            // Each selected result gets its own detail chapter, in the order the chosen sequence
            // yields them.
            foreach (var result in toPrint)
            {
                AppendFormulasForResult(stringBuilder, result);
            }
        }

        private static IEnumerable<BoltCheckResData> GetExtremeResultOnly(IList<BoltCheckResData> currentResults)
        {
            return ChecksHelper.GetExtremeResultAsMaxUnityCheck(currentResults);
        }

        private void AppendFormulasForResult(StringBuilder stringBuilder,BoltCheckResData result)
        {
            // The localized format string receives the anchor name as its first argument to form a
            // per-anchor caption.
            var customResultCheckDetailsCaption = string.Format(_connectionChecksResourceProvider.GetString("DetailResultFor"), result.Name);

            // Every per-anchor detail chapter shares this same link target.
            const string formulaAnchorLink = "AnchorsFormulas";
            stringBuilder.Append(ProtocolHelpers.WriteChapterHeader(4, customResultCheckDetailsCaption, formulaAnchorLink));
            // A generator for the CBFEM_CalcoNet output type is requested from the factory for
            // every result.
            FormulasGenerator formulaGenerator = _codeObjFactory.GetFormulasGenerator(ConnOutputType.CBFEM_CalcoNet);
            stringBuilder.Append(formulaGenerator.GetFormulas(result));
        }

        string BuildFatigueTable()
        {
            // Fatigue results come from a separate dictionary. As on the standard path, null at
            // any level counts as empty.
            var inputCheckResData = _results?.FatigueAnchorChecks?.Values;

            if (inputCheckResData == null || inputCheckResData.Count == 0)
                return string.Empty;

            // The manager is built from an empty list, so the fatigue columns do not depend on
            // standard anchor results.
            ReportTableManager reportTableManager = _tableManagerProvider.GetAnchors(new List<BoltCheckResData>());
            if (reportTableManager == null)
                return string.Empty;

            StringBuilder stringBuilder = new StringBuilder();
            
            // The fatigue path writes only the main table, with no design data table or formulas.
            AddMainTable(stringBuilder, reportTableManager, inputCheckResData.OfType<BaseCheckResData>().ToArray());

            // Here the tables are handed to the collector before explanations are written. This is
            // possible because no explanation step adds to printedTables.
            _symbolExplanationCollector.Add(printedTables);

            // The separate-explanations decision goes through IsExplanationTableSeparated here,
            // rather than comparing ExplanationTableType directly as BuildTable does.
            if (_reportSetupData.IsExplanationTableSeparated())
            {
                AddExplanations(stringBuilder);
            }

            return stringBuilder.ToString();
        }
    }
}
