/*
 * Writes the weld fatigue check table, and only for fatigue analysis. Non-fatigue analysis types,
 * and a missing or empty FatigueWelds map, produce an empty string. Otherwise a level-3 header
 * titled from the "Welds" resource precedes one table of the map's values, using columns from the
 * fatigue-welds table manager. The table is always passed to the symbol explanation collector. In
 * separated explanation mode, ConnReportHelper appends its explanation table right after it.
 */
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using ConModeler.ConnectionPlugIn;
using PrideZa.Connections.PresentationLogic.Dto;
using PrideZa.Connections.Report.Extensions;
using PrideZa.Connections.Report.Tables;
using PrideZa.Connections.Report.Tools;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.ConnectionCheck;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.Translations;
using PrideZa.SteelCommon.Translations.Providers;

namespace PrideZa.Connections.Report.Sections
{
	public class CheckFatigueWelds : IReportSection
	{
		private readonly CultureInfo cultureInfo;
		private readonly IConnectionChecksResourceProvider connectionChecksResourceProvider;
		private readonly CheckResultsData results;
		private readonly ConnectionHeaderData.AnalysisCheckType analysisType;
		private readonly ReportSetupData reportSetupData;
		private readonly ISymbolExplanationCollector symbolExplanationCollector;
		private readonly ITableManagerProvider tableManagerProvider;

		public CheckFatigueWelds(
			CultureInfo cultureInfo,
			IConnectionChecksResourceProvider connectionChecksResourceProvider,
			CheckResultsData results,
			ConnectionHeaderData.AnalysisCheckType analysisType,
			ReportSetupData reportSetupData,
			ISymbolExplanationCollector symbolExplanationCollector,
			ITableManagerProvider tableManagerProvider)
		{
			this.cultureInfo = cultureInfo;
			this.connectionChecksResourceProvider = connectionChecksResourceProvider;
			this.results = results;
			this.analysisType = analysisType;
			this.reportSetupData = reportSetupData;
			this.symbolExplanationCollector = symbolExplanationCollector;
			this.tableManagerProvider = tableManagerProvider;
		}

		public Task<string> BuildAsync(CancellationToken cancellationToken)
		{
			if (this.analysisType != ConnectionHeaderData.AnalysisCheckType.Fatique)
			{
				return Task.FromResult(string.Empty);
			}
			
			// Both a null results object and a null FatigueWelds map collapse to null here and end
			// the section.
			var fatigueWelds = this.results?.FatigueWelds?.Values;
			if (fatigueWelds == null || fatigueWelds.Count == 0)
			{
				return Task.FromResult(string.Empty);
			}

			var reportTableManager = this.tableManagerProvider.GetFatigueWelds();

			var builder = new StringBuilder();

			var prefix = this.connectionChecksResourceProvider.GetString("Welds");
			var tableIdentifier = "CheckFatigueWelds";

			builder.Append(ProtocolHelpers.WriteChapterHeader(3, prefix, tableIdentifier));

			// Rows are the weld check values in the map's enumeration order, and columns come from
			// the weld table manager.
			var simpleTable = new SimpleTable(fatigueWelds, reportTableManager.GetMainTableColumnDefinitions());

			builder.Append(ProtocolHelpers.WriteSimpleTable(simpleTable, this.cultureInfo));
			
			// The collector receives a one-element array, so only this table's symbols are added.
			this.symbolExplanationCollector.Add(new[] { simpleTable });

			// The separate explanation is written only when the report setup asks for separated
			// explanation tables, and it reuses the weld section's identifier.
			if (this.reportSetupData.IsExplanationTableSeparated())
			{
				ConnReportHelper.AddExplanations(
					simpleTable,
					tableIdentifier,
					builder,
					this.cultureInfo,
					this.connectionChecksResourceProvider);
			}

			return Task.FromResult(builder.ToString());
		}
	}
}
