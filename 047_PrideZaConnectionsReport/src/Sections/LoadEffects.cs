/*
 * Renders a level-3 chapter holding one simple table of load effects, built from the loads,
 * internal forces, beams and model that the constructor hands to LoadsBase. The chapter title
 * depends on the analysis type and on whether equilibrium is checked. An empty string is returned
 * when no effects are produced.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using PrideZa.Connections.Report.Providers;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.Translations.Providers;

namespace PrideZa.Connections.Report.Sections
{
  internal sealed class LoadEffects : LoadsBase, IReportSection
  {
    private readonly ConnectionHeaderData.AnalysisCheckType analysisType;
    private readonly bool checkEquilibrium;
    private readonly ISectionTitleProvider sectionTitleProvider;
    private readonly IConnectionChecksResourceProvider connectionChecksResourceProvider;
    private readonly CultureInfo cultureInfo;

    public LoadEffects(CultureInfo cultureInfo, IDictionary<int, LoadEffectData> loads, IDictionary<int, InternalForcesData> forces, IDictionary<int, BeamData> beams, IConnectionModel connectionModel, ConnectionHeaderData.AnalysisCheckType analysisType, bool checkEquilibrium, ISectionTitleProvider sectionTitleProvider, IConnectionChecksResourceProvider connectionChecksResourceProvider) : base(loads, forces, beams, connectionModel, analysisType, checkEquilibrium, connectionChecksResourceProvider)
    {
      // These two values are kept here as well as passed to the base because BuildAsync needs them
      // again to pick the chapter title.
      this.analysisType = analysisType;
      this.checkEquilibrium = checkEquilibrium;
      this.sectionTitleProvider = sectionTitleProvider;
      this.connectionChecksResourceProvider = connectionChecksResourceProvider;
      this.cultureInfo = cultureInfo;
    }

    public Task<string> BuildAsync(CancellationToken cancellationToken)
    {
      var effects = GetLoadEffects();
      if (effects.Count == 0)
      {
        return Task.FromResult(string.Empty);
      }

      var sb = new StringBuilder();
      var title = this.sectionTitleProvider.GetLoadEffectsTitle(connectionChecksResourceProvider, analysisType, checkEquilibrium);
      sb.AppendLine(ProtocolHelpers.WriteChapterHeader(3, title, "LoadEffects"));

      // GetLoadEffects and GetTableColumnsDefinition are inherited from LoadsBase. The table is
      // formatted with the report culture given to the constructor.
      string table = ProtocolHelpers.WriteSimpleTable(new SimpleTable(effects, GetTableColumnsDefinition(true)), cultureInfo);

      sb.AppendLine(table);
      return Task.FromResult(sb.ToString());
    }
  }
}
