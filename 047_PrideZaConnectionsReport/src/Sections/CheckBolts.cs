/*
 * Renders the bolts chapter of a connection check report as a string, for either a standard or a
 * fatigue analysis. BuildAsync picks the path. The standard path writes a main results table
 * grouped by connector, a design data table, a bending warning, an optional explanation table and
 * per-bolt formula details. The fatigue path writes only the main table and the optional
 * explanations. Every table written goes into one list shared by the instance, which both the
 * explanation table and the symbol explanation collector read, so tables must be built before
 * either runs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using ConModeler.ConnectionPlugIn;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.Connections.Report.Formulas;
using PrideZa.Connections.Report.Helpers;
using PrideZa.Connections.Report.Tables;
using PrideZa.ReportTools;
using PrideZa.ReportTools.ReportBuilder.ImagesForRows;
using PrideZa.SteelCommon.Translations.Providers;
using static PrideZa.Connections.Report.Sections.ChecksHelper;
using static PrideZa.Connections.Report.Extensions.ReportSetupDataExtensions;
using static PrideZa.ReportTools.ProtocolHelpers;
using ConnectionBasicConstants = PrideZa.ConnectionBasicTypes.ConnectionBasicConstants;
using IResourceProvider = PrideZa.SteelCommon.Translations.Providers.IResourceProvider;

namespace PrideZa.Connections.Report.Sections;

public class CheckBolts : IReportSection
{
	private readonly CultureInfo _cultureInfo;
	private readonly IConnectionChecksResourceProvider _connectionChecksResourceProvider;
	private readonly CheckResultsData? _results;
	private readonly ConnectionHeaderData.AnalysisCheckType _analysisType;
	private readonly ReportSetupData _reportSetupData;
	private readonly ICodeObjFactory _codeObjFactory;
	private readonly SyneLin.Connections.Model.IConnectionModel _connectionModel;
	private readonly Providers.IImagesForRowsProvider _imagesForRowsProvider;
	/// <summary>
	/// Collects every table this instance writes, in order; AddExplanations and the symbol
	/// explanation collector both read it, so they only describe tables appended before they run.
	/// </summary>
	private readonly IList<SimpleTable> printedTables;
	private readonly ITableManagerProvider _tableManagerProvider;
	private readonly ISymbolExplanationCollector _symbolExplanationCollector;

	public CheckBolts(
		CultureInfo cultureInfo,
		IConnectionChecksResourceProvider connectionChecksResourceProvider,
		CheckResultsData results,
		ConnectionHeaderData.AnalysisCheckType analysisType,
		ReportSetupData reportSetupData,
		ICodeObjFactory codeObjFactory,
		SyneLin.Connections.Model.IConnectionModel connectionModel,
		Providers.IImagesForRowsProvider imagesForRowsProvider,
		ITableManagerProvider tableManagerProvider,
		ISymbolExplanationCollector symbolExplanationCollector)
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
		printedTables = new List<SimpleTable>();
	}

	#region Overrides

	/// <summary>
	/// The work is synchronous: the result is wrapped in a completed task and the cancellation
	/// token is not consulted.
	/// </summary>
	public Task<string> BuildAsync(CancellationToken cancellationToken)
	{
		if (_analysisType is ConnectionHeaderData.AnalysisCheckType.Fatigue)
		{
			return Task.FromResult(BuildFatigueTable());
		}

		return Task.FromResult(BuildTable());
	}

	#endregion Overrides

	private string BuildTable()
	{
		// Each null-conditional step turns a missing results object or bolt dictionary into null,
		// which is treated like an empty list; getting past this check also proves _results is
		// non-null, which later code relies on through the null-forgiving operator.
		List<BoltCheckResData>? currentResults = _results?.Bolts?.Values?.ToList();
		if (currentResults is null || currentResults.Count == 0)
		{
			return string.Empty;
		}

		ReportTableManager? reportTableManager = _tableManagerProvider.GetBolts();
		if (reportTableManager is null)
		{
			return string.Empty;
		}

		StringBuilder sb = new StringBuilder();
		IList<BoltCheckResData> designDataResults = GetDesignDataResults(currentResults);

		// Order matters: the main and design tables must be in printedTables before explanations
		// are written, and formula chapters come last so they follow the tables.
		AddMainTable(sb, reportTableManager, currentResults.OfType<BaseCheckResData>().ToArray());
		AddDesignDataTable(sb, designDataResults, reportTableManager);
		AddWarningForBoltsInBending(sb);
		if (_reportSetupData.IsExplanationTableSeparated())
		{
			AddExplanations(sb);
		}

		AddFormulas(sb, currentResults);
		// Hands every table printed by this section to the shared collector once the whole section
		// has been written.
		_symbolExplanationCollector.Add(printedTables);
		return sb.ToString();
	}

	private static IList<BoltCheckResData> GetDesignDataResults(IList<BoltCheckResData> currentResults)
	{
		return ChecksHelper.GetDesignDataResults(currentResults);
	}

	private void AddMainTable(
		StringBuilder stringBuilder,
		ReportTableManager reportTableManager,
		IList<BaseCheckResData> currentResults)
	{
		string title = _connectionChecksResourceProvider.GetString("Bolts");
		string id = "BoltsMainTable";
		stringBuilder.Append(WriteChapterHeader(3, title, id));

		// The same grouped dictionary feeds both the flattened row list and GetImagesForRows, so
		// row order follows the dictionary's enumeration order.
		IDictionary<int, IEnumerable<BaseCheckResData>> groupedResults =
			ChecksHelper.GetGroupedConnectorResults(currentResults, _connectionModel);
		
		SimpleTable mainTable = new SimpleTable(
			groupedResults.Values.SelectMany(x => x),
			reportTableManager.GetMainTableColumnDefinitions())
		{
			UseAlternatingRowBackground = false,
			ImagesForRows = GetImagesForRows(groupedResults),
		};
		stringBuilder.Append(WriteSimpleTable(mainTable, _cultureInfo));
		printedTables.Add(mainTable);
	}

	private IImagesForRows GetImagesForRows(IDictionary<int, IEnumerable<BaseCheckResData>> groupedResults)
	{
		string headerCaptionKey = _connectionChecksResourceProvider.GetString("ShapeCaption");
		return ChecksHelper.GetImagesForRows(_imagesForRowsProvider, groupedResults, _connectionModel, headerCaptionKey);
	}

	private void AddDesignDataTable(
		StringBuilder stringBuilder,
		IList<BoltCheckResData> designDataResults,
		ReportTableManager reportTableManager)
	{
		// Passes an empty dictionary, so the design table gets no extra explanations beyond its
		// column definitions.
		AddDesignDataTableBase(stringBuilder, designDataResults, reportTableManager, new Dictionary<object, string>());
	}

	private void AddDesignDataTableBase(
		StringBuilder stringBuilder,
		IList<BoltCheckResData> designDataResults,
		ReportTableManager reportTableManager,
		Dictionary<object, string> additionalExplanations)
	{
		// Without any design data columns the chapter is skipped entirely, header included, and
		// nothing is added to printedTables.
		if (!reportTableManager.IsAnyDesignTableData())
		{
			return;
		}

		string title = _connectionChecksResourceProvider.GetString("DesignData");
		string id = "BoltsDesignDataTable";
		stringBuilder.Append(WriteChapterHeader(4, title, id));

		SimpleTable designTable = new SimpleTable(
			designDataResults,
			reportTableManager.GetDesignDataTableColumnDefinitions(),
			additionalExplanations)
		{
			UseAlternatingRowBackground = false
		};
		stringBuilder.Append(WriteSimpleTable(designTable, _cultureInfo));
		printedTables.Add(designTable);
	}

	private void AddWarningForBoltsInBending(StringBuilder sb)
	{
		IList<int> boltsInBending = GetBoltsInBending();

		if (boltsInBending.Any())
		{
			// Each bolt key becomes the bolt label constant followed by the masked node id; with
			// keys 3 and 7 the text reads the localized "Bolts: " plus the two labels joined by a
			// comma and space, then the warning text.
			IEnumerable<string> boltsInBendingLabels = boltsInBending.Select(ID =>
				$"{ConnectionBasicConstants.BoltLabel}{SyneLin.Connections.Model.ConnectionModelTools.MaskNodeId(ID)}");
			string boltIdsString = string.Join(", ", boltsInBendingLabels);
			boltIdsString = $"{_connectionChecksResourceProvider.GetString("Bolts")}: {boltIdsString}";

			// _results is non-null here because BuildTable returns early otherwise; the AISC code
			// type selects its own warning text, and every other code type uses the general one.
			string warningMessage = _results!.CodeType == SyneLin.WsLibCssService.CodeType.AISC
				? FormulaHelpers.CommonFormulas.GetWarningForBoltsInBendingAISC(_connectionChecksResourceProvider)
				: FormulaHelpers.CommonFormulas.GetWarningForBoltsInBending(_connectionChecksResourceProvider);
			string warningText = $"{boltIdsString} {warningMessage}";
			sb.Append(WriteWarningMessage(warningText));
		}
	}

	private IList<int> GetBoltsInBending()
	{
		IList<int> boltsInBending = new List<int>();

		foreach (KeyValuePair<int, BoltCheckResData> keyValuePair in _results!.Bolts)
		{
			if (keyValuePair.Value.IsBoltInBending)
			{
				boltsInBending.Add(keyValuePair.Key);
			}
		}

		return boltsInBending;
	}

	private void AddExplanations(StringBuilder stringBuilder)
	{
		string title = _connectionChecksResourceProvider.GetString("Explanation");
		string id = "BoltsExplanation";
		stringBuilder.Append(WriteExplanationTableWithoutTableHeaderAndGrids(
				printedTables,
				title,
				id,
				_cultureInfo));
	}

	private void AddFormulas(StringBuilder stringBuilder, IList<BoltCheckResData> currentResults)
	{
		// None yields no detail chapters, ExtremeResultOnly keeps only what the helper picks as
		// the maximum unity check, and All keeps every non-null result in list order.
		IEnumerable<BoltCheckResData> formulaResults = _reportSetupData.Formulas switch
		{
			ReportSetupData.eFormulas.None => Array.Empty<BoltCheckResData>(),
			ReportSetupData.eFormulas.ExtremeResultOnly => GetExtremeResultOnly(currentResults),
			ReportSetupData.eFormulas.All => currentResults.Where(x => x is not null),
		};

		foreach (BoltCheckResData result in formulaResults)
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
		// The localized DetailResultFor text is a format string whose first placeholder receives
		// the bolt name; every detail chapter here shares the id BoltsFormulas.
		string title = string.Format(_connectionChecksResourceProvider.GetString("DetailResultFor"), result.Name);
		string id = "BoltsFormulas";
		stringBuilder.Append(WriteChapterHeader(4, title, id));
		// A text-output generator is requested for each result, and its output is appended
		// unchanged after the header.
		FormulasGenerator formulasGenerator = _codeObjFactory.GetFormulasGenerator(PrideZa.ConnectionBasicTypes.Data.ConnOutputType.Text);
		stringBuilder.Append(formulasGenerator.GetFormulas(result));
	}

	private string BuildFatigueTable()
	{
		// Fatigue results come from their own dictionary, so a fatigue run that has only standard
		// bolt results prints nothing.
		ICollection<FatigueBoltCheckResData>? currentFatigueResults = _results?.FatigueBoltChecks?.Values;
		if (currentFatigueResults is null || currentFatigueResults.Count == 0)
		{
			return string.Empty;
		}

		ReportTableManager? reportTableManager = _tableManagerProvider.GetBolts();
		if (reportTableManager is null)
		{
			return string.Empty;
		}

		StringBuilder sb = new StringBuilder();
		// Fatigue output has no design data, bending warning or formula chapters; the tables reach
		// the collector before the explanation table here, the reverse of the standard path.
		AddMainTable(sb, reportTableManager, currentFatigueResults.OfType<BaseCheckResData>().ToArray());
		_symbolExplanationCollector.Add(printedTables);
		if (_reportSetupData.IsExplanationTableSeparated())
		{
			AddExplanations(sb);
		}

		return sb.ToString();
	}
}
