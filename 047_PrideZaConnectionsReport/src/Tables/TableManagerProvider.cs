/*
 * Builds the column sets of the connection's check tables, one ReportTableManager per call,
 * adapting the header symbols to the design code and, for bolts, to the analysis type. Each column
 * names as a string the property of the result row it reads, a header (a translated caption or a
 * symbol with an HTML subscript), a converter for its quantity, and optionally the explained
 * meaning of its symbol. Every Get method builds new columns on each call. When a method passes
 * null for the design data columns, the manager holds an empty list, so IsAnyDesignTableData
 * reports false and no design data table follows.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using CI.Common.UnitConverters;
using CI.StructModel.CodeEditions;
using ConModeler.ConnectionPlugIn;
using PrideZa.ConnectionBasicTypes.SharedSettings;
using PrideZa.Connections.Report.Converters;
using PrideZa.Connections.Report.Helpers;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.PresentationLogic.CodeReferences.Providers;
using PrideZa.SteelCommon.Translations.Providers;
using SyneLin.WsLibCssService;

namespace PrideZa.Connections.Report.Tables;

/// <summary>
/// Chooses the columns of the check tables for the design code and analysis type: each column a property of the
/// check result records, its symbol as header, the converter of its quantity and the explanation of its symbol (from
/// the explanation resources). The main table holds the loads, the decisive resistances and unity checks of each
/// result and its status; the design data table the data of the item (material, assembly) the results share.
/// </summary>
public class TableManagerProvider : ITableManagerProvider
{
	/// <summary>
	/// These converters are static and shared by every provider and every table. The stress and
	/// area converters are created anew for each column that uses them.
	/// </summary>
	private static readonly IValueConverter Text = new SpecialCharactersConverter();
	private static readonly IValueConverter Force = new ForceConverter();
	private static readonly IValueConverter Moment = new BendMomentConverter();
	private static readonly IValueConverter Length = new PLConverter();
	private static readonly IValueConverter Check = new CheckValueConverter();
	private static readonly IValueConverter Coefficient = new CoeffConverter();
	private static readonly IValueConverter Status = new CheckStatusConverter();

	/// <summary>
	/// Of these fields, the header logic reads codeType (through IsAisc and Design) and
	/// analysisType (only in GetBolts' fatigue branch), plus the two resource providers.
	/// </summary>
	private readonly CodeType codeType;
	private readonly ConnectionHeaderData.AnalysisCheckType analysisType;
	private readonly ISteelSettingsProvider steelSettingsProvider;
	private readonly IConnectionChecksResourceProvider checks;
	private readonly IExplanationsResourceProvider explanations;
	private readonly CultureInfo cultureInfo;
	private readonly ICodeReferenceProvider codeReferenceProvider;
	private readonly ICodeEditionData codeEdition;
	private readonly ICodeReferenceProvider codeReferenceManager;

	public TableManagerProvider(
		CodeType codeType,
		ConnectionHeaderData.AnalysisCheckType analysisType,
		ISteelSettingsProvider steelSettingsProvider,
		IConnectionChecksResourceProvider connectionChecksResourceProvider,
		IExplanationsResourceProvider explanationsResourceProvider,
		CultureInfo cultureInfo,
		ICodeReferenceProvider codeReferenceProvider,
		ICodeEditionData codeEdition,
		ICodeReferenceProvider codeReferenceManager)
	{
		this.codeType = codeType;
		this.analysisType = analysisType;
		this.steelSettingsProvider = steelSettingsProvider;
		this.checks = connectionChecksResourceProvider;
		this.explanations = explanationsResourceProvider;
		this.cultureInfo = cultureInfo;
		this.codeReferenceProvider = codeReferenceProvider;
		this.codeEdition = codeEdition;
		this.codeReferenceManager = codeReferenceManager;
	}

	/// <summary>
	/// AISC swaps a few EN symbols: "F" for the plate stress and "Φ" for the material factor.
	/// </summary>
	private bool IsAisc => codeType == CodeType.AISC;

	/// <summary>The design-code subscript of a design value: "Ed"/"Rd" for EN and the codes following it, none for the others.</summary>
	private string Design(string symbol, string enSubscript) => codeType is CodeType.None or CodeType.EN or CodeType.EurocodeNationalAnnex
		? ProtocolHelpers.WriteSubscriptValue(symbol, enSubscript)
		: symbol;

	/// <summary>
	/// Without an explanation key the column carries a null explanation. With a key, the text is
	/// fetched from the explanations resource each time a column is built.
	/// </summary>
	private TableColumnDefinition Column(string property, string header, IValueConverter converter, string? explanationKey = null)
		=> new(property, header, converter, explanationKey == null ? null : explanations.GetString(explanationKey));

	/// <summary>
	/// The bound property is always "Name". Only the translated caption changes with the resource
	/// key.
	/// </summary>
	private TableColumnDefinition NameColumn(string resourceKey = "Name") => new("Name", checks.GetString(resourceKey), Text);

	private TableColumnDefinition LoadsColumn() => new("LoadCase", checks.GetString("Loads"), Text);

	/// <summary>
	/// The header is the literal "Status", not a translated string. The converter turns the check
	/// status into its display form.
	/// </summary>
	private TableColumnDefinition StatusColumn() => new("CheckStatus", "Status", Status);

	/// <summary>
	/// Gives a "Ut" header with the check's subscript. For example, ("UnityCheckTension", "t",
	/// "Utt") becomes Ut&lt;sub&gt;t&lt;/sub&gt;, explained by the "Utt" entry.
	/// </summary>
	private TableColumnDefinition UnityColumn(string property, string subscript, string explanationKey)
		=> Column(property, ProtocolHelpers.WriteSubscriptValue("Ut", subscript), Check, explanationKey);

	/// <summary>
	/// Binds to SummaryTableRow's properties by nameof, so renaming them keeps the columns in step.
	/// The "Value" and "Limit" headers are literal text.
	/// </summary>
	public ReportTableManager? GetSummary() => new(new[]
	{
		new TableColumnDefinition(nameof(SummaryTableRow.Name), checks.GetString("Name"), Text),
		new TableColumnDefinition(nameof(SummaryTableRow.Value), "Value", Text),
		new TableColumnDefinition(nameof(SummaryTableRow.Limit), "Limit", Text),
		StatusColumn(),
	});

	/// <summary>
	/// The material table is added only when there are design data rows. With none, it is passed as
	/// null and left out.
	/// </summary>
	public ReportTableManager? GetPlates(IList<PlateCheckResData> results, IList<PlateCheckResData> designDataResults)
	{
		var main = new List<TableColumnDefinition>
		{
			NameColumn(),
			Column("Thickness", "t<sub>p</sub>", Length, "PlateTh"),
			LoadsColumn(),
			Column("MaxStress", IsAisc ? "F" : ProtocolHelpers.WriteSubscriptValue("σ", "Ed"), new StressConverter(), "Sigma"),
			Column("MaxStrain", ProtocolHelpers.WriteSubscriptValue("ε", "Pl"), Check),
			StatusColumn(),
		};
		var design = new List<TableColumnDefinition>
		{
			new("MaterialName", checks.GetString("Name"), Text),
			Column("MaterialFy", ProtocolHelpers.WriteSubscriptValue("f", "y"), new StressConverter(), "Fy"),
			Column("MaterialSafetyFactor", IsAisc ? "Φ" : ProtocolHelpers.WriteSubscriptValue("γ", "M0"), Coefficient),
		};
		return new ReportTableManager(main, designDataResults.Count > 0 ? design : null);
	}

	public ReportTableManager? GetPlatesLocalDeformation() => new(new[]
	{
		NameColumn(),
		LoadsColumn(),
		Column("MaxUnityCheck", "δ", Check),
		StatusColumn(),
	});

	public ReportTableManager? GetBolts()
	{
		var main = new List<TableColumnDefinition>
		{
			NameColumn(),
			LoadsColumn(),
			Column("BoltTensionForce", Design("F", "t,Ed"), Force, "FtLFRD"),
			Column("BoltShearForce", Design("V", "Ed"), Force, "ShearForceBolt"),
			UnityColumn("UnityCheckTension", "t", "Utt"),
			UnityColumn("UnityCheckShear", "s", "Uts"),
			UnityColumn("InteractionTensionShear", "ts", "InteractionTensShear"),
			StatusColumn(),
		};
		// In a fatigue analysis the table shrinks to name, loads, maximum unity check and status,
		// with no design data table. The main list built above is then not used.
		if (analysisType == ConnectionHeaderData.AnalysisCheckType.Fatigue)
		{
			return new ReportTableManager(new[] { NameColumn(), LoadsColumn(), Column("MaxUnityCheck", "Ut", Check), StatusColumn() });
		}

		var design = new List<TableColumnDefinition>
		{
			new("BoltAssemblyName", checks.GetString("Name"), Text),
			Column("BoltTensionResistance", Design("F", "t,Rd"), Force, "ftb"),
			Column("BoltShearResistance", Design("F", "v,Rd"), Force, "ShearResBolt"),
		};
		return new ReportTableManager(main, design);
	}

	/// <summary>
	/// Preloaded bolts always get the design data table, with preload and slip coefficient,
	/// whatever results exist.
	/// </summary>
	public ReportTableManager? GetPreloadedBolts() => new(
		new[]
		{
			NameColumn(),
			LoadsColumn(),
			Column("BoltTensionForce", Design("F", "t,Ed"), Force, "FtLFRD"),
			Column("BoltShearForce", Design("V", "Ed"), Force, "ShearForceBolt"),
			Column("MaxUnityCheck", ProtocolHelpers.WriteSubscriptValue("Ut", "s"), Check, "Uts"),
			StatusColumn(),
		},
		new[]
		{
			new TableColumnDefinition("BoltAssemblyName", checks.GetString("Name"), Text),
			Column("BoltPreloadedForce", Design("F", "p,C"), Force),
			Column("SlipResistanceCoeff", "μ", Coefficient),
		});

	public ReportTableManager? GetTimberBolts() => new(new[]
	{
		NameColumn(),
		LoadsColumn(),
		Column("MaxUnityCheck", "Ut", Check),
		StatusColumn(),
	});

	/// <summary>
	/// Anchor design data (effective embedment and anchor strength) appears only when the results
	/// list is non-empty. The interaction column uses the "Interaction" explanation, not the bolts'
	/// "InteractionTensShear".
	/// </summary>
	public ReportTableManager? GetAnchors(IList<BoltCheckResData> results) => new(
		new[]
		{
			NameColumn(),
			LoadsColumn(),
			Column("BoltTensionForce", Design("N", "Ed"), Force, "FtAnc"),
			Column("BoltShearForce", Design("V", "Ed"), Force, "ShearForceBolt"),
			UnityColumn("UnityCheckTensionMax", "t", "Utt"),
			UnityColumn("UnityCheckShearRes", "s", "Uts"),
			UnityColumn("InteractionTensionShear", "ts", "Interaction"),
			StatusColumn(),
		},
		results.Count > 0
			? new[]
			{
				new TableColumnDefinition("BoltAssemblyName", checks.GetString("Name"), Text),
				Column("Heff", ProtocolHelpers.WriteSubscriptValue("h", "ef"), Length),
				Column("Futa", ProtocolHelpers.WriteSubscriptValue("f", "uta"), new StressConverter(), "futa"),
			}
			: null);

	/// <summary>
	/// Shows only the compressive force and its unity check. Its design table, resistance only,
	/// likewise depends on there being results.
	/// </summary>
	public ReportTableManager? GetAnchorsInCompression(IList<BoltCheckResData> results) => new(
		new[]
		{
			NameColumn(),
			LoadsColumn(),
			Column("BoltTensionForce", Design("N", "Ed"), Force),
			UnityColumn("UnityCheckCompression", "c", "Uts"),
			StatusColumn(),
		},
		results.Count > 0
			? new[]
			{
				new TableColumnDefinition("BoltAssemblyName", checks.GetString("Name"), Text),
				Column("CompressionResistance", Design("N", "Rd"), Force),
			}
			: null);

	/// <summary>
	/// The second table here holds the serviceability unity checks, subscripted "ser", not material
	/// data. It is included only when at least one pin is replaceable, and it has no status column.
	/// </summary>
	public ReportTableManager? GetPins(IList<PinCheckResData> results) => new(
		new[]
		{
			NameColumn(),
			LoadsColumn(),
			UnityColumn("UnityCheckPinShear", "s", "UtilizationInShear"),
			UnityColumn("UnityCheckPinBearingDecisive", "b", "fb"),
			UnityColumn("UnityCheckPinBendingDecisive", "m", "Interaction"),
			StatusColumn(),
		},
		results.Any(p => p.IsPinReplaceable)
			? new[]
			{
				NameColumn(),
				LoadsColumn(),
				UnityColumn("UnityCheckPinReplaceableBearing", "b,ser", "fb"),
				UnityColumn("UnityCheckPinReplaceableBending", "m,ser", "Interaction"),
				UnityColumn("UnityCheckPinReplaceableContactBearing", "c,ser", "Sigma"),
			}
			: null);

	/// <summary>
	/// The stress appears twice: as the average value (σ) and as its unity check
	/// (Ut&lt;sub&gt;σ&lt;/sub&gt;). Both are explained by the "Sigma" entry.
	/// </summary>
	public ReportTableManager? GetConcreteBlocks(IList<ConcreteBlockCheckResData> results) => new(new[]
	{
		NameColumn(),
		LoadsColumn(),
		Column("Aeff", ProtocolHelpers.WriteSubscriptValue("A", "eff"), new AreaConverter()),
		Column("AverageStress", "σ", new StressConverter(), "Sigma"),
		UnityColumn("UnityCheckStress", "σ", "Sigma"),
		StatusColumn(),
	});

	/// <summary>
	/// Base plate shear lists the design shear against its resistance, both subscripted only for
	/// the EN-family codes, then their unity check.
	/// </summary>
	public ReportTableManager? GetBasePlatesShear(IList<BasePlateShearCheckResData> results) => new(new[]
	{
		NameColumn(),
		LoadsColumn(),
		Column("V", Design("V", "Ed"), Force, "ShearForceDesigned"),
		Column("Vr", Design("V", "Rd"), Force, "ShearRes"),
		Column("UnityCheck", "Ut", Check, "ShearCheck"),
		StatusColumn(),
	});

	/// <summary>
	/// Buckling has no status column: each row shows a shape number as text and its critical load
	/// coefficient α&lt;sub&gt;cr&lt;/sub&gt;.
	/// </summary>
	public ReportTableManager? GetBuckling() => new(new[]
	{
		NameColumn(),
		LoadsColumn(),
		new TableColumnDefinition("ShapeInx", "Shape", Text),
		Column("BuckligLoadCoefficient", "α<sub>cr</sub>", Coefficient),
	});

	/// <summary>
	/// All three fatigue tables share the same four columns, reading MaxUnityCheck from their own
	/// result rows.
	/// </summary>
	public ReportTableManager? GetFatigueWelds() => new(new[] { NameColumn(), LoadsColumn(), Column("MaxUnityCheck", "Ut", Check), StatusColumn() });

	public ReportTableManager? GetFatigueWeldSections() => new(new[] { NameColumn(), LoadsColumn(), Column("MaxUnityCheck", "Ut", Check), StatusColumn() });

	public ReportTableManager? GetFatigueSections() => new(new[] { NameColumn(), LoadsColumn(), Column("MaxUnityCheck", "Ut", Check), StatusColumn() });
}
