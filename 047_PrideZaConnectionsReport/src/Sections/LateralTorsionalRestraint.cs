/*
 * Writes a level-4 report chapter with a table that lists, for each lateral-torsional restraint
 * area of the connection model, the supported plate's name, its torsional restraint and its
 * lateral restraint. Area parameters are first reduced to LateralTorsionRestraintInfo records;
 * when none qualify, the section returns an empty string and writes no header. A Flexible
 * restraint is shown as its stiffness in report units, and any other type as a localised label.
 */
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using CI.Common.UnitConverters;
using SyneLin.Connections.Model;
using PrideZa.Connections.Report.Converters;
using PrideZa.Connections.Report.Tools;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.Translations.Providers;

namespace PrideZa.Connections.Report.Sections
{
  public sealed class LateralTorsionalRestraint : IReportSection
  {
    private readonly CultureInfo cultureInfo;
    private readonly IConnectionModel connectionModel;
    private readonly IConnectionChecksResourceProvider connectionChecksResourceProvider;

    public LateralTorsionalRestraint(CultureInfo cultureInfo, IConnectionModel connectionModel, IConnectionChecksResourceProvider connectionChecksResourceProvider)
    {
      this.cultureInfo = cultureInfo;
      this.connectionModel = connectionModel;
      this.connectionChecksResourceProvider = connectionChecksResourceProvider;
    }

    public Task<string> BuildAsync(CancellationToken cancellationToken)
    {
      var data = GetLateralTorsionInfo();
      if (data.Count == 0)
      {
        return Task.FromResult(string.Empty);
      }
      
      TorsionalRestraintStiffnessConverter stiffnessConverter = new TorsionalRestraintStiffnessConverter();
      var forceConverter = new ForceConverter();
      var specialCharactersConverter = new SpecialCharactersConverter();

      // Converting 1.0 with the htmlSign parameter yields the unit label for the column header
      // rather than a value. The heading therefore reads as C with subscript θ followed by the
      // stiffness unit in brackets.
      string torsionalRestrain = ProtocolHelpers.WriteSubscriptValue("C", "θ") + " [" + stiffnessConverter.Convert(1.0, typeof(string), "htmlSign", cultureInfo) + "]";
      string htmlTorsionalRestrain = "<div class=\"unit\">" + torsionalRestrain + "</div>";

      // The lateral column uses the force converter's unit, with S subscript i as its symbol.
      string lateralRestrain = ProtocolHelpers.WriteSubscriptValue("S", "i") + " [" + forceConverter.Convert(1.0, typeof(string), "htmlSign", cultureInfo) + "]";
      string htmlLateralRestrain = "<div class=\"unit\">" + lateralRestrain + "</div>";

      var chapterName = connectionChecksResourceProvider.GetString("LateralTorsionalRestraint");
      var sb = new StringBuilder();

      sb.AppendLine(ProtocolHelpers.WriteChapterHeader(4, chapterName, "LateralTorsionalRestraint"));
      sb.AppendLine(ProtocolHelpers.WriteBeginTable());
      sb.AppendLine("<thead><tr>");
      sb.AppendLine($"<th>{connectionChecksResourceProvider.GetString("Cmd_PltCut_CuttingPlate")}</th>");
      sb.AppendLine($"<th>{connectionChecksResourceProvider.GetString("TorsionalRestraint")}{htmlTorsionalRestrain}</th>");
      sb.AppendLine($"<th>{connectionChecksResourceProvider.GetString("LateralRestraint")}{htmlLateralRestrain}</th>");
      sb.AppendLine("</tr></thead>");
      sb.AppendLine(ProtocolHelpers.WriteBeginTableBody());

      foreach (var t in data)
      {
        object torsionalRestraintStiffnessVal;
        // Only Flexible restraints show the converted stiffness. Other types show their label, and
        // their stiffness value is not printed.
        if (t.TorsionalRestraintType == CI.StructModel.Structure.SupportTypeInDirrection.Flexible)
        {
          torsionalRestraintStiffnessVal = stiffnessConverter.Convert(t.TorsionalRestraintStiffness, typeof(double), null, cultureInfo);
        }
        else
        {
          torsionalRestraintStiffnessVal = GetSupportTypeAsString(t.TorsionalRestraintType);
        }

        object lateralRestraintVal;
        if (t.LateralRestraintType == CI.StructModel.Structure.SupportTypeInDirrection.Flexible)
        {
          lateralRestraintVal = forceConverter.Convert(t.LateralRestraintStiffness, typeof(double), null, cultureInfo);
        }
        else
        {
          lateralRestraintVal = GetSupportTypeAsString(t.LateralRestraintType);
        }
        // The first cell is the plate name passed through the special-characters converter, with
        // no attributes, while both restraint cells are centred. Each value is cast to string
        // before AppendTableLineWithAttributes writes the row.
        var list = new System.Collections.Generic.List<System.Tuple<string, string>>(1)
        {
          new System.Tuple<string, string>((string)specialCharactersConverter.Convert(t.PlateName, typeof(string), null, cultureInfo), string.Empty),
          new System.Tuple<string, string>((string)torsionalRestraintStiffnessVal, "class=\"center\" "),
          new System.Tuple<string, string>((string)lateralRestraintVal, "class=\"center\" "),
        };
        ConnReportHelper.AppendTableLineWithAttributes(sb, list, "");
      }
      sb.AppendLine(ProtocolHelpers.WriteEndTableBody());
      sb.AppendLine(ProtocolHelpers.WriteEndTable());

      return Task.FromResult(sb.ToString());
    }

    /// <summary>
    /// Maps Free to the SupportDirection_Free text and Fixed to SupportDirection_Rigid. The
    /// Flexible arm is not reached from BuildAsync, which handles that type before calling here.
    /// </summary>
    private string GetSupportTypeAsString(CI.StructModel.Structure.SupportTypeInDirrection support) => support switch
    {
      CI.StructModel.Structure.SupportTypeInDirrection.Free => connectionChecksResourceProvider.GetString("SupportDirection_Free"),
      CI.StructModel.Structure.SupportTypeInDirrection.Fixed => connectionChecksResourceProvider.GetString("SupportDirection_Rigid"),
      CI.StructModel.Structure.SupportTypeInDirrection.Flexible => connectionChecksResourceProvider.GetString("Flexible"),
    };

    private System.Collections.Generic.IList<LateralTorsionRestraintInfo> GetLateralTorsionInfo()
    {
      // A missing or empty area dictionary yields an empty list, which makes BuildAsync skip the
      // whole section.
      if (connectionModel.LateralTorsionalRestraintAreas == null ||
        connectionModel.LateralTorsionalRestraintAreas.Count < 1)
      {
        return new System.Collections.Generic.List<LateralTorsionRestraintInfo>();
      }
      // Parameters are cast to object so that OfType keeps only those implementing
      // ILateralTorsionalRestraintParam, dropping nulls and other kinds without error. Rows follow
      // the dictionary's enumeration order of its values. ToArray runs the query once, so
      // BuildAsync's Count check and loop do not re-evaluate it.
      return (from item in
                 connectionModel.LateralTorsionalRestraintAreas.Values
               select (object)item.Parameters)
               .OfType<SyneLin.Connections.ILateralTorsionalRestraintParam>()
               .Select(parameters =>
               {
                 return new LateralTorsionRestraintInfo(
                    ConnectionModelHelper.GetPlateName(parameters.SupportedPlate, connectionModel),
                    parameters.TorsionalRestraintType,
                    parameters.LateralRestraintType,
                    parameters.TorsionalRestraintStiffness,
                    parameters.LateralRestraintStiffness
                 );
               }).ToArray();
    }

    private sealed record LateralTorsionRestraintInfo(string PlateName,
                                              CI.StructModel.Structure.SupportTypeInDirrection TorsionalRestraintType,
                                              CI.StructModel.Structure.SupportTypeInDirrection LateralRestraintType,
                                              double TorsionalRestraintStiffness,
                                              double LateralRestraintStiffness);
  }
}
