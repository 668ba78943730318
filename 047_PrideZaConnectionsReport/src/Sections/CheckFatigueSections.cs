/*
 * Writes the fatigue cross-section check table, and only when the analysis type is fatigue. Other
 * analysis types, and a missing or empty FatigueSectionsChecks map, give an empty string.
 * Otherwise it writes a level-3 header and one table whose rows are the map's values and whose
 * columns come from the fatigue-sections table manager. That table is always registered with the
 * symbol explanation collector. When explanations are set to be separated, an explanation table is
 * appended directly after it under the same identifier.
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
	public class CheckFatigueSections : IReportSection
	{
		private readonly CultureInfo cultureInfo;
		private readonly IConnectionChecksResourceProvider connectionChecksResourceProvider;
		private readonly CheckResultsData results;
		private readonly ConnectionHeaderData.AnalysisCheckType analysisType;
		private readonly ReportSetupData reportSetupData;
		private readonly ISymbolExplanationCollector symbolExplanationCollector;
		private readonly ITableManagerProvider tableManagerProvider;

		public CheckFatigueSections(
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

			// The map's value collection itself serves as the table's row source; its Count guards
			// against an empty table.
			var fatigueSections = this.results?.FatigueSectionsChecks?.Values;
			if (fatigueSections == null || fatigueSections.Count == 0)
			{
				return Task.FromResult(string.Empty);
			}
			
			var reportTableManager = this.tableManagerProvider.GetFatigueSections();

			var builder = new StringBuilder();

			var prefix = this.connectionChecksResourceProvider.GetString("FatigueSections");
			var tableIdentifier = "CheckFatigueSections";

			builder.Append(ProtocolHelpers.WriteChapterHeader(3, prefix, tableIdentifier));

			// Unlike the concrete block table, this one keeps the default alternating-row setting.
			var simpleTable = new SimpleTable(fatigueSections, reportTableManager.GetMainTableColumnDefinitions());

			builder.Append(ProtocolHelpers.WriteSimpleTable(simpleTable, this.cultureInfo));

			// Registration happens whether or not a separate explanation table follows, so symbols
			// can still be explained elsewhere in the report.
			this.symbolExplanationCollector.Add(new[] { simpleTable });

			// The helper writes the explanation for this single table, reusing the section's
			// identifier, culture and resource provider.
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
