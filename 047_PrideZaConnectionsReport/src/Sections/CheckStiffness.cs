/*
 * Turns joint stiffness results into HTML report tables, but only for a full analysis. BuildAsync
 * writes the bending tables first and the axial table after them, each under a level-3 chapter
 * header, and collects every table it printed. That list always goes to the shared symbol
 * explanation collector. It is also rendered as a local explanation table when the report is not a
 * section report and the setup asks for separated explanations. The unit converters are created
 * once per instance and shared by all column definitions, so each column formats its values
 * through the same converter objects.
 */
namespace PrideZa.Connections.Report.Sections
{
	using ConModeler.ConnectionPlugIn;
  using CI.Common.UnitConverters;
  using SyneLin.Common;
  using PrideZa.Connections.Report.Converters;
  using PrideZa.Connections.Report.Extensions;
  using PrideZa.SteelCommon.Translations.Providers;
  using PrideZa.ReportTools;
  using System.Collections.Generic;
  using System.Globalization;
  using System.Linq;
  using System.Text;
  using System.Threading;
  using System.Threading.Tasks;

  /// <summary>
  /// Class for generating the stiffness report section.
  /// </summary>
  public class CheckStiffness : IReportSection
	{
		/// <summary>
		/// Culture handed to every table and explanation writer in this section for formatting
		/// values.
		/// </summary>
		private readonly CultureInfo cultureInfo;
		private readonly IConnectionChecksResourceProvider connectionChecksResourceProvider;
		/// <summary>
		/// May be null; both result lists then stay null, no table is printed, and BuildAsync
		/// returns an empty string after passing an empty list to the collector.
		/// </summary>
		private readonly CheckResultsData results;
		/// <summary>
		/// Only AnalysisCheckType.All produces output; any other value makes BuildAsync return an
		/// empty string before anything else runs.
		/// </summary>
		private readonly ConnectionHeaderData.AnalysisCheckType analysisType;
		private readonly ReportSetupData reportSetupData;
		/// <summary>
		/// Shared with other sections; on every full-analysis build it receives this section's
		/// printed tables, even when that list is empty.
		/// </summary>
		private readonly ISymbolExplanationCollector symbolExplanationCollector;
    /// <summary>
    /// Compared against TypeReport.sectionReport to suppress the local explanation table while
    /// still feeding the collector.
    /// </summary>
    private readonly TypeReport typeReport;
    /// <summary>
    /// The converters below are referenced by the column definitions; each column names one of them
    /// to format its cell values.
    /// </summary>
    private readonly BendMomentConverter bendMomentConverter;
    private readonly RotationConverter rotationConverter;
    private readonly STIF_FG_AngleConverter stiffFgAngleConverter;
    private readonly SpecialCharactersConverter sccConverter;
    private readonly GLConverter glConverter;
    private readonly ForceConverter forceConverter;
    private readonly PLConverter plConverter;
    private readonly STIF_F_GConverter stifFgConverter;



		/// <summary>
		/// Initializes a new instance of the <see cref="CheckStiffness"/> class.
		/// </summary>
		/// <param name="cultureInfo">The culture info to use for formatting.</param>
		/// <param name="connectionChecksResourceProvider">The resource provider for localization.</param>
		/// <param name="results">The check results data.</param>
		/// <param name="analysisType">The analysis check type.</param>
		/// <param name="reportSetupData">The report setup data.</param>
		/// <param name="symbolExplanationCollector">The symbol explanation collector.</param>
		/// <param name="typeReport">The type of report.</param>
		public CheckStiffness(
			CultureInfo cultureInfo,
			IConnectionChecksResourceProvider connectionChecksResourceProvider,
			CheckResultsData results,
			ConnectionHeaderData.AnalysisCheckType analysisType,
			ReportSetupData reportSetupData,
			ISymbolExplanationCollector symbolExplanationCollector,
      TypeReport typeReport)
		{
			this.cultureInfo = cultureInfo;
			this.connectionChecksResourceProvider = connectionChecksResourceProvider;
			this.results = results;
			this.analysisType = analysisType;
			this.reportSetupData = reportSetupData;
			this.symbolExplanationCollector = symbolExplanationCollector;
      this.typeReport = typeReport;
			// Converters are built here rather than injected, so every section instance owns its
			// own set.
			this.bendMomentConverter = new BendMomentConverter();
      this.rotationConverter = new RotationConverter();
      this.stiffFgAngleConverter = new STIF_FG_AngleConverter();
      this.sccConverter = new SpecialCharactersConverter();
      this.glConverter = new GLConverter();
      this.forceConverter = new ForceConverter();
      this.plConverter = new PLConverter();
      this.stifFgConverter = new STIF_F_GConverter();
    }

		/// <summary>
		/// Builds the stiffness section of the report asynchronously.
		/// </summary>
		/// <param name="cancellationToken">The cancellation token.</param>
		/// <returns>The HTML-formatted report string for the stiffness section.</returns>
		public Task<string> BuildAsync(CancellationToken cancellationToken)
		{
			// Simplified or any other non-full analysis type yields no stiffness section at all.
			if (this.analysisType != ConnectionHeaderData.AnalysisCheckType.All)
			{
				return Task.FromResult(string.Empty);
			}

			StringBuilder stringBuilder = new StringBuilder();

			// Every table written, in print order; used both for the collector and for the local
			// explanation table.
			List<SimpleTable> printedTables = [];

      // A null results object or a null Stiffnesess dictionary leaves the list null and skips the
      // bending tables; only the dictionary values become rows, the keys are ignored.
      var currentResultsBending = this.results?.Stiffnesess?.Values.ToList();
      if (currentResultsBending != null && currentResultsBending.Count > 0)
      {
        // Bending runs first, so its two tables precede the axial one both in the HTML and in the
        // printed list.
        printedTables.AddRange(AddBendingStiffnesses(stringBuilder, currentResultsBending));
      }

      // Axial results come from their own dictionary, with the same null and empty handling as
      // bending.
      var currentResultsAxial = this.results?.StiffnesessAxial?.Values.ToList();
      if (currentResultsAxial != null && currentResultsAxial.Count > 0)
      {
        printedTables.AddRange(AddAxialStiffnesses(stringBuilder,currentResultsAxial));
      }

			// Called even when nothing was printed, so the collector always receives this
			// section's list, possibly empty.
			this.symbolExplanationCollector.Add(printedTables);
			// Example: a normal report with bending data and separated explanations gets the
			// classification table, the bending table and an explanation table; a section report
			// with the same data gets only the two tables, while their symbols still reach the
			// collector.
			if (this.typeReport != TypeReport.sectionReport && printedTables.Count > 0 && this.reportSetupData.IsExplanationTableSeparated())
			{
				// Placed after all stiffness tables so one explanation covers the symbols of every
				// printed table.
				this.AddExplanations(stringBuilder, printedTables);
			}

			return Task.FromResult(stringBuilder.ToString());
		}


    /// <summary>
    /// Adds the axial stiffness sections.
    /// </summary>
    /// <param name="stringBuilder">The StringBuilder to append to.</param>
    /// <param name="currentResults">The current check results.</param>
    private IList<SimpleTable> AddAxialStiffnesses(StringBuilder stringBuilder, List<StiffnessChekData> currentResults)
    {
      string id;
      string title;

      id = "CheckStiffness_Axial";
      // The "StiffnessAxial" resource supplies the chapter title; the fixed id is passed with the
      // header.
      title = this.connectionChecksResourceProvider.GetString("StiffnessAxial");
      stringBuilder.Append(ProtocolHelpers.WriteChapterHeader(3, title, id));
      

      // Each axial result becomes one row; its Name, Component, LoadCase, Nx, NMjrd, Dx and Kx
      // properties fill the columns, formatted with the force, PL and STIF_F_G converters
      // respectively.
      var simpleTable = new SimpleTable(
          currentResults,
          this.GetAxialStiffnessTableColumnsDefinition());
      stringBuilder.Append(ProtocolHelpers.WriteSimpleTable(simpleTable, this.cultureInfo));

      // Returned as a one-item list so BuildAsync can append it to its printed tables.
      return [ simpleTable ];
    }

    /// <summary>
    /// Adds the bending stiffness sections.
    /// </summary>
    /// <param name="stringBuilder">The StringBuilder to append to.</param>
    /// <param name="currentResults">The current check results.</param>
    private IList<SimpleTable> AddBendingStiffnesses(StringBuilder stringBuilder, List<StiffnessChekData> currentResults)
    {
      string id;
      string title;

      // Bending Stiffness (Classification)
      id = "CheckStiffness_BendingClassification";
      // The "StiffnesBending" resource heads the classification table.
      title = this.connectionChecksResourceProvider.GetString("StiffnesBending");
      stringBuilder.Append(ProtocolHelpers.WriteChapterHeader(3, title, id));
      // The classification table shows, per result, the columns headed Mj,Rd, Sj,ini, Φc, L, Sj,R,
      // Sj,P and the classification; stiffness columns use the STIF_FG angle converter and
      // rotation columns the rotation converter.
      var simpleTableBendingClassification = new SimpleTable(
          currentResults,
          this.GetBendingStiffnessClassificationTableColumnsDefinition());
      stringBuilder.Append(ProtocolHelpers.WriteSimpleTable(simpleTableBendingClassification, this.cultureInfo));

      // Bending Stiffness (General)
      id = "CheckStiffness_Bending";
      // The same "Sjs" resource serves both as this chapter title and as the extra text of the
      // Sj,s column.
      title = this.connectionChecksResourceProvider.GetString("Sjs");
      stringBuilder.Append(ProtocolHelpers.WriteChapterHeader(3, title, id));
      // Built from the same rows as the classification table but shows only the moment M, the
      // stiffness Sj,s and the rotation Φ; both bending tables use the short component heading,
      // while the axial table uses the full one.
      var simpleTableBending = new SimpleTable(
          currentResults,
          this.GetBendingStiffnessTableColumnsDefinition());
      stringBuilder.Append(ProtocolHelpers.WriteSimpleTable(simpleTableBending, this.cultureInfo));

      // Order matches print order: classification first, then the general bending table.
      return [
        simpleTableBendingClassification,        
        simpleTableBending ];

    }

    /// <summary>
    /// Writes one explanation block titled by the "Explanation" resource for all given tables,
    /// using the helper that omits table headers and grids.
    /// </summary>
    private void AddExplanations(StringBuilder stringBuilder, ICollection<SimpleTable> printedTables)
    {
      var explanationTitle = this.connectionChecksResourceProvider.GetString("Explanation");
      var explanationId = "CheckStiffness_Explanation";
      stringBuilder.Append(
          ProtocolHelpers.WriteExplanationTableWithoutTableHeaderAndGrids(
              printedTables,
              explanationTitle,
              explanationId,
              this.cultureInfo));
    }


    /// <summary>
    /// Gets the table column definitions for axial stiffness.
    /// </summary>
    /// <returns>The table column definitions for axial stiffness.</returns>
    private IEnumerable<TableColumnDefinition> GetAxialStiffnessTableColumnsDefinition() =>
    [
        new TableColumnDefinition("Name", this.connectionChecksResourceProvider.GetString("Name"), this.sccConverter),
        new TableColumnDefinition("Component", this.connectionChecksResourceProvider.GetString("Component"), this.sccConverter),
        new TableColumnDefinition("LoadCase", this.connectionChecksResourceProvider.GetString("Loads"), this.sccConverter),
        new TableColumnDefinition("Nx", "N", this.forceConverter),
        new TableColumnDefinition("NMjrd", "Nj,Rd", this.forceConverter),
        new TableColumnDefinition("Dx", "dx", this.plConverter),        
        new TableColumnDefinition("Kx", "St", this.stifFgConverter)
    ];

    /// <summary>
    /// Gets the table column definitions for bending stiffness.
    /// </summary>
    /// <returns>The table column definitions for bending stiffness.</returns>
    private IEnumerable<TableColumnDefinition> GetBendingStiffnessTableColumnsDefinition() =>
    [
        new TableColumnDefinition("Name", this.connectionChecksResourceProvider.GetString("Name"), this.sccConverter),
        new TableColumnDefinition("Component", this.connectionChecksResourceProvider.GetString("ComponentShort"), this.sccConverter),
        new TableColumnDefinition("LoadCase", this.connectionChecksResourceProvider.GetString("Loads"), this.sccConverter),
        new TableColumnDefinition("Myz", "M", this.bendMomentConverter),
        new TableColumnDefinition("Kyz", ProtocolHelpers.WriteSubscriptValue("S", "j,s"), this.stiffFgAngleConverter, this.connectionChecksResourceProvider.GetString("Sjs")),
        new TableColumnDefinition("Ryz", "Φ", this.rotationConverter, this.connectionChecksResourceProvider.GetString("Rotdef"))       
    ];

    /// <summary>
    /// Gets the table column definitions for bending stiffness classification.
    /// </summary>
    /// <returns>The table column definitions for bending stiffness classification.</returns>
    private IEnumerable<TableColumnDefinition> GetBendingStiffnessClassificationTableColumnsDefinition() =>
    [
        new TableColumnDefinition("Name", this.connectionChecksResourceProvider.GetString("Name"), this.sccConverter),
        new TableColumnDefinition("Component", this.connectionChecksResourceProvider.GetString("ComponentShort"), this.sccConverter),
        new TableColumnDefinition("LoadCase", this.connectionChecksResourceProvider.GetString("Loads"), this.sccConverter),
        new TableColumnDefinition("NMjrd", ProtocolHelpers.WriteSubscriptValue("M", "j,Rd"), this.bendMomentConverter,this.connectionChecksResourceProvider.GetString("MjRd")),
        new TableColumnDefinition("Sjini", ProtocolHelpers.WriteSubscriptValue("S", "j,ini"), this.stiffFgAngleConverter, this.connectionChecksResourceProvider.GetString("Sjini")),
        new TableColumnDefinition("RyzCapacity", "Φc", this.rotationConverter, this.connectionChecksResourceProvider.GetString("Fic")),
        new TableColumnDefinition("TheoreticalLength", "L", this.glConverter),
        new TableColumnDefinition("KyzLimitRigid", ProtocolHelpers.WriteSubscriptValue("S", "j,R"), this.stiffFgAngleConverter,this.connectionChecksResourceProvider.GetString("Sjr")),
        new TableColumnDefinition("KyzLimitPinned", ProtocolHelpers.WriteSubscriptValue("S", "j,P"), this.stiffFgAngleConverter, this.connectionChecksResourceProvider.GetString("Sjp")),
        new TableColumnDefinition("KyzClassification", this.connectionChecksResourceProvider.GetString("ClassificationShort"), this.sccConverter) 
    ];

  }// public class CheckStiffness : IReportSection
}
