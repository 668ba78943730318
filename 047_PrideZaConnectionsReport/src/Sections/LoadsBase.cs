using System.Collections.Generic;
using System.Linq;
using CI.Common.UnitConverters;
using ConModeler.ConnectionPlugIn;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.Translations.Providers;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;

namespace PrideZa.Connections.Report.Sections
{
  /// <summary>
  /// The rows of the load effects of a connection: for each active load effect, the internal forces it puts on each
  /// member end (N, Vy, Vz, Mx, My, Mz), in the order of the load effects and then of their forces; and the columns
  /// they are shown in.
  /// </summary>
  internal abstract class LoadsBase
  {
    private readonly IDictionary<int, LoadEffectData> loads;
    private readonly IDictionary<int, InternalForcesData> forces;
    private readonly IDictionary<int, BeamData> beams;
    private readonly IConnectionModel connectionModel;
    private readonly ConnectionHeaderData.AnalysisCheckType analysisType;
    private readonly bool checkEquilibrium;
    private readonly IConnectionChecksResourceProvider resources;

    protected LoadsBase(IDictionary<int, LoadEffectData> loads, IDictionary<int, InternalForcesData> forces, IDictionary<int, BeamData> beams, IConnectionModel connectionModel, ConnectionHeaderData.AnalysisCheckType analysisType, bool checkEquilibrium, IConnectionChecksResourceProvider resources)
    {
      this.loads = loads ?? new Dictionary<int, LoadEffectData>();
      this.forces = forces ?? new Dictionary<int, InternalForcesData>();
      this.beams = beams ?? new Dictionary<int, BeamData>();
      this.connectionModel = connectionModel;
      this.analysisType = analysisType;
      this.checkEquilibrium = checkEquilibrium;
      this.resources = resources;
    }

    /// <summary>One row of the load effects table.</summary>
    internal sealed record LoadEffectRow(string Name, string Member, string Position, double N, double Vy, double Vz, double Mx, double My, double Mz);

    /// <summary>The rows of the active load effects; none without an analysis.</summary>
    protected IList<LoadEffectRow> GetLoadEffects()
    {
      if (analysisType == ConnectionHeaderData.AnalysisCheckType.NoAnalysis)
      {
        return new List<LoadEffectRow>();
      }

      var rows = new List<LoadEffectRow>();
      foreach (LoadEffectData load in loads.Values.Where(l => l != null && l.IsActive))
      {
        foreach (int forceId in load.InternalForces)
        {
          if (!forces.TryGetValue(forceId, out InternalForcesData? force) || force == null)
          {
            continue;
          }

          string member = beams.TryGetValue(force.BeamId, out BeamData? beam) && beam != null ? beam.Name : force.BeamId.ToString(System.Globalization.CultureInfo.InvariantCulture);
          string position = resources.GetString(force.IsBegin ? "BeginCaption" : "End");
          rows.Add(new LoadEffectRow(load.Name, member, position, force.N, force.Vy, force.Vz, force.Mx, force.My, force.Mz));
        }
      }

      return rows;
    }

    /// <summary>The columns of the table: the load effect, member and position, then the forces (with their units when asked).</summary>
    protected IEnumerable<TableColumnDefinition> GetTableColumnsDefinition(bool withForces)
    {
      var text = new SpecialCharactersConverter();
      var force = new ForceConverter();
      var moment = new BendMomentConverter();
      var columns = new List<TableColumnDefinition>
      {
        new(nameof(LoadEffectRow.Name), resources.GetString("Name"), text),
        new(nameof(LoadEffectRow.Member), resources.GetString("Node"), text),
        new(nameof(LoadEffectRow.Position), resources.GetString("Position"), text),
      };
      if (withForces)
      {
        columns.Add(new(nameof(LoadEffectRow.N), "N", force));
        columns.Add(new(nameof(LoadEffectRow.Vy), ProtocolHelpers.WriteSubscriptValue("V", "y"), force));
        columns.Add(new(nameof(LoadEffectRow.Vz), ProtocolHelpers.WriteSubscriptValue("V", "z"), force));
        columns.Add(new(nameof(LoadEffectRow.Mx), ProtocolHelpers.WriteSubscriptValue("M", "x"), moment));
        columns.Add(new(nameof(LoadEffectRow.My), ProtocolHelpers.WriteSubscriptValue("M", "y"), moment));
        columns.Add(new(nameof(LoadEffectRow.Mz), ProtocolHelpers.WriteSubscriptValue("M", "z"), moment));
      }

      return columns;
    }
  }
}
