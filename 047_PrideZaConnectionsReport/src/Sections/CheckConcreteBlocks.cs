/*
 * Writes the concrete block section: a level-3 header and main results table, an optional separate
 * explanation table, then per-result formula blocks chosen by the report setup. BuildAsync
 * produces nothing when results are missing or empty, when the analysis is fatigue, when the
 * visibility helper hides the blocks, or when no table manager is returned. Every table written is
 * recorded in printedTables. AddExplanations reads that list, so it must run after AddMainTable.
 * The whole list goes to the symbol explanation collector once all output is built.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using ConModeler.ConnectionPlugIn;
using PrideZa.Connections.PresentationLogic.Dto;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.Connections.Report.Formulas;
using PrideZa.Connections.Report.Helpers;
using PrideZa.Connections.Report.Tables;
using PrideZa.Connections.Report.Tools;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.ConnectionCheck;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.Translations;
using PrideZa.SteelCommon.Translations.Providers;

namespace PrideZa.Connections.Report.Sections
{
	public class CheckConcreteBlocks : IReportSection
	{
		private readonly CultureInfo cultureInfo;
		private readonly IConnectionChecksResourceProvider connectionChecksResourceProvider;
		private readonly CheckResultsData results;
		private readonly ConnectionHeaderData.AnalysisCheckType analysisType;
		private readonly ReportSetupData reportSetupData;
		private readonly ICodeObjFactory codeObjFactory;
		private readonly ITableManagerProvider tableManagerProvider;
		private readonly ISymbolExplanationCollector symbolExplanationCollector;
		/// <summary>
		/// Holds the tables this section has written, in order. It feeds both the explanation table
		/// and the symbol explanation collector.
		/// </summary>
		private readonly IList<SimpleTable> printedTables;

		public CheckConcreteBlocks(
			CultureInfo cultureInfo,
			IConnectionChecksResourceProvider connectionChecksResourceProvider,
			CheckResultsData results,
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
			this.printedTables = new List<SimpleTable>();
		}

		public Task<string> BuildAsync(CancellationToken cancellationToken)
		{
			var concreteBlocks = this.results?.ConcreteBlocks?.Values.ToList();
			// Concrete blocks are never reported for fatigue analysis, even when block results
			// exist.
			if (concreteBlocks == null || concreteBlocks.Count == 0 || this.analysisType == ConnectionHeaderData.AnalysisCheckType.Fatique)
			{
				return Task.FromResult(string.Empty);
			}

			List<ConcreteBlockCheckResData> currentResults = concreteBlocks;

			if (!CheckResultsVisibility.ShouldShowConcreteBlocks(currentResults))
			{
				// Avoid writing any heading without content.
				return Task.FromResult(string.Empty);
			}

			// The manager is built from the same result list and supplies the column definitions
			// for the main table.
			var reportTableManager = this.tableManagerProvider.GetConcreteBlocks(currentResults);
			if (reportTableManager == null)
			{
				return Task.FromResult(string.Empty);
			}

			var stringBuilder = new StringBuilder();

			AddMainTable(stringBuilder, reportTableManager, currentResults);

			// The explanation table is written only in Separated mode. In other modes this section
			// writes none itself and only registers its tables with the collector.
			if (this.reportSetupData.ExplanationTableType == ReportSetupData.EExplanationTableType.Separated)
			{
				AddExplanations(stringBuilder);
			}

			// Formulas follow the tables in every explanation mode; how many are written is
			// decided solely by the Formulas setting.
			AddFormulas(stringBuilder, currentResults);

			// The collector is handed the tables only after every part of the section is written.
			this.symbolExplanationCollector.Add(this.printedTables);

			return Task.FromResult(stringBuilder.ToString());
		}

		private void AddMainTable(StringBuilder stringBuilder, ReportTableManager reportTableManager, IList<ConcreteBlockCheckResData> currentResults)
		{
			string prefix = this.connectionChecksResourceProvider.GetString("ConcreteBlock");
			var tableIdentifier = @"ConcreteBlocksMainTable";

			stringBuilder.Append(ProtocolHelpers.WriteChapterHeader(3, prefix, tableIdentifier));

			// Rows are the result objects themselves, and columns come from the manager.
			// Alternating row shading is turned off.
			var simpleTable = new SimpleTable(currentResults, reportTableManager.GetMainTableColumnDefinitions())
			{
				UseAlternatingRowBackground = false
			};

			stringBuilder.Append(ProtocolHelpers.WriteSimpleTable(simpleTable, this.cultureInfo));
			this.printedTables.Add(simpleTable);
		}

		private void AddExplanations(StringBuilder stringBuilder)
		{
			string prefix = this.connectionChecksResourceProvider.GetString("Explanation");
			var tableIdentifier = @"ConcreteBlocksExplanation";

			stringBuilder.Append(ProtocolHelpers.WriteExplanationTableWithoutTableHeaderAndGrids(
				this.printedTables, prefix, tableIdentifier, this.cultureInfo));
		}

		private void AddFormulas(StringBuilder stringBuilder, IList<ConcreteBlockCheckResData> currentResults)
		{
			// None yields an empty array, so no formula headers appear. ExtremeOnly uses the
			// helper's selection. All keeps every non-null result in list order. Any other enum
			// value throws, carrying that value.
			IEnumerable<ConcreteBlockCheckResData> resultForFormulas = this.reportSetupData.Formulas switch
			{
				ReportSetupData.eFormulas.None => Array.Empty<ConcreteBlockCheckResData>(),
				ReportSetupData.eFormulas.ExtremeOnly => GetExtremeResultOnly(currentResults),
				ReportSetupData.eFormulas.All => currentResults.Where(x => x != null),
				_ => throw new System.Runtime.CompilerServices.SwitchExpressionException(this.reportSetupData.Formulas),
			};

			foreach (var result in resultForFormulas)
			{
				AppendFormulasForResult(stringBuilder, result);
			}
		}

		/// <summary>
		/// Returns the shared helper's selection from the list. AddFormulas then writes one formula
		/// block per item it yields.
		/// </summary>
		private static IEnumerable<ConcreteBlockCheckResData> GetExtremeResultOnly(IList<ConcreteBlockCheckResData> currentResults)
		{
			return ChecksHelper.GetExtremeResultAsMaxUnityCheck(currentResults);
		}

		/// <summary>
		/// Appends formulas for the given concrete block check result to the specified
		/// <see cref="StringBuilder"/>.
		/// Writes a chapter header with the result name and appends formulas obtained via
		/// code object factory.
		/// </summary>
		/// <param name="stringBuilder">Target StringBuilder for the generated formula output.</param>
		/// <param name="result">Concrete block check result for which formulas will be written.</param>
		private void AppendFormulasForResult(StringBuilder stringBuilder, ConcreteBlockCheckResData result)
		{
			// The resource text serves as a format template, with the result name filled in as
			// argument {0}. For example, "Detail result for {0}" with name "CB1" gives "Detail
			// result for CB1".
			var prefix = string.Format(
				connectionChecksResourceProvider.GetString("DetailResultFor"),
				result.Name);
			var tableIdentifier = @"ConcreteBlocksFormulas";

			// Each result gets a level-4 header beneath the level-3 main header, and all formula
			// headers share one identifier.
			stringBuilder.Append(ProtocolHelpers.WriteChapterHeader(4, prefix, tableIdentifier));

			// A generator for concrete block output is requested for each result, and its formula
			// text is appended directly after the header.
			var generator = this.codeObjFactory.GetFormulasGenerator(ConnOutputType.CB);
			stringBuilder.Append(generator.GetFormulas(result));
		}
	}
}
