/*
 * Produces the report's supports-and-forces table. Rows come only from beams that are not rods or
 * columns and that have supported edges. Each beam gives one row per edge position that lies
 * exactly at its start (0) or end (1), holding the support type text and where forces are applied.
 * The rows are rendered through SimpleTable, using four columns bound to
 * MemberSupportsAndForcesInfo properties by name, under a level-4 chapter header. When no row is
 * produced, the section returns an empty string with no header.
 */
using SyneLin.ConnectionCalculator;
using SyneLin.Connections;
using SyneLin.Connections.Commands;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.Connections.Wrapper;
using PrideZa.Models.Connection.Report;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.Translations.Providers;
using System.Data;
using System.Globalization;
using System.Text;
using PrideZa.Connections.Report.Converters;
using CI.Common.UnitConverters;
using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.Connections.Report.Sections;

public class DesignMembersForcesAndSupports : IReportSection
{
    /// <summary>
    /// The converters are shared by all instances. The text columns use sccConverter; the numeric
    /// ForcesPosition column uses plcConverter.
    /// </summary>
    private static readonly SpecialCharactersConverter sccConverter = new SpecialCharactersConverter();
    private static readonly PLConverter plcConverter = new PLConverter();

    private readonly CultureInfo cultureInfo;
    private readonly IResourceProvider connectionChecksResourceProvider;
    private readonly IConnectionModel connectionModel;
    private readonly bool isCapacityDesign;

    public DesignMembersForcesAndSupports(
        CultureInfo cultureInfo,
        IResourceProvider connectionChecksResourceProvider,
        IConnectionModel connectionModel,
        bool isCapacityDesign
    )
    {
        this.cultureInfo = cultureInfo;
        this.connectionChecksResourceProvider = connectionChecksResourceProvider;
        this.connectionModel = connectionModel;
        this.isCapacityDesign = isCapacityDesign;
    }

    public Task<string> BuildAsync(CancellationToken cancellationToken)
    {
        StringBuilder stringBuilder = new StringBuilder();

        var supportsAndForces = this.GetSupportsAndForces();

        // With no rows, nothing is written, not even the chapter header.
        if (supportsAndForces.Count <= 0)
        {
            return Task.FromResult(string.Empty);
        }

        var resource = connectionChecksResourceProvider.GetString("SupportsAndForces");
        var chapterId = "MembersSupportsAndForces";
        stringBuilder.Append(ProtocolHelpers.WriteChapterHeader(4, resource, chapterId));

        // The column keys come from nameof on MemberSupportsAndForcesInfo properties, so
        // SimpleTable can pick each row's values by property name.
        var simpleTable = new SimpleTable(
            supportsAndForces,
            this.GetMemberSupportsAndForcesColumnDefinition()
        );
        stringBuilder.Append(ProtocolHelpers.WriteSimpleTable(simpleTable, cultureInfo));

        return Task.FromResult(stringBuilder.ToString());
    }

    private IEnumerable<TableColumnDefinition> GetMemberSupportsAndForcesColumnDefinition()
    {
        return new List<TableColumnDefinition>
        {
            new TableColumnDefinition(
                nameof(MemberSupportsAndForcesInfo.Name),
                connectionChecksResourceProvider.GetString("Name"),
                sccConverter
            ),
            new TableColumnDefinition(
                nameof(MemberSupportsAndForcesInfo.SupportType),
                connectionChecksResourceProvider.GetString("Support"),
                sccConverter
            ),
            new TableColumnDefinition(
                nameof(MemberSupportsAndForcesInfo.ForcesPositionType),
                connectionChecksResourceProvider.GetString("ForcesIn"),
                sccConverter
            ),
            new TableColumnDefinition(
                nameof(MemberSupportsAndForcesInfo.ForcesPosition),
                connectionChecksResourceProvider.GetString("ForcesPosition"),
                plcConverter
            ),
        };
    }

    public IList<MemberSupportsAndForcesInfo> GetSupportsAndForces()
    {
        var output = new List<MemberSupportsAndForcesInfo>();

        // A null Beams collection yields an empty list, which BuildAsync turns into an empty
        // section.
        if (this.connectionModel.Beams == null)
        {
            return output;
        }

        foreach (var connectedBeamKeyValue in this.connectionModel.Beams)
        {
            // Rods, beams flagged as Column, and beams without supported edges produce no rows.
            if (
                    connectedBeamKeyValue.Value.IsRod() ||
                    connectedBeamKeyValue.Value.BeamType.HasFlag(BeamType.Column) ||
                    connectedBeamKeyValue.Value.SupportedEdges == null
            )
            {
                continue;
            }


            // Edges are grouped by their exact Position value. For example, edges at 0, 0 and 1
            // form two groups: one row for the start and one for the end.
            IEnumerable<IGrouping<double, SupportedEdge>> positions =
                connectedBeamKeyValue.Value.SupportedEdges!.GroupBy(x => x.Position);


            foreach (var position in positions)
            {
                // Exact double comparison is used, so a group at 0.999 is not treated as the end
                // and produces no row.
                var isBeginOfBeam = position.Key == 0d;
                var isEndOfBeam = position.Key == 1d;

                if (!isBeginOfBeam && !isEndOfBeam)
                {
                    continue;
                }

                var info = new MemberSupportsAndForcesInfo();
                info.Name = GetBeamNameWithSupportPositionOnBeam(isBeginOfBeam, connectedBeamKeyValue.Value.Name);

                // True when the beam has exactly two distinct edge positions. This value is passed
                // to the support text as "both ends supported".
                var conitnuity = positions.Count() == 2;
                info.SupportType = GetSupportTypeSpecification(
                    this.isCapacityDesign,
                    conitnuity,
                    isEndOfBeam,
                    connectedBeamKeyValue.Value
                );

                // If Parameters is not a CreateSegmentParamWrp, the row keeps default values for
                // ForcesPosition and ForcesPositionType.
                if (connectedBeamKeyValue.Value.Parameters is CreateSegmentParamWrp properties)
                {
                    // At the start of a continuous beam, the second force settings (ForceIn2,
                    // ForceAbsPosition2) are used; every other case uses the first set.
                    // ForceAbsPosition2 is read directly here because GetForcesPositionOnBeam's
                    // Position case returns ForceAbsPosition.
                    if (connectedBeamKeyValue.Value.IsContinuous() && isBeginOfBeam)
                    {
                        info.ForcesPosition = properties.ForceIn2 == ForcesIn.Position ? properties.ForceAbsPosition2 : GetForcesPositionOnBeam(properties.ForceIn2, connectedBeamKeyValue.Value);
                        info.ForcesPositionType = this.GetForcesPositionType2(this.connectionModel, properties);
                    }
                    else
                    {
                        info.ForcesPositionType = this.GetForcesPositionType(this.connectionModel, properties);
                        info.ForcesPosition = GetForcesPositionOnBeam(properties.ForceIn, connectedBeamKeyValue.Value);
                    }
                }

                output.Add(info);
            }
        }

        return output;
    }

    private string GetBeamNameWithSupportPositionOnBeam(bool isBeginOfBeam, string beamName)
    {
        // The label is the beam name, a slash, and the lowercased "BeginCaption" or "End"
        // resource.
        var endOfBeam = isBeginOfBeam
            ? this.connectionChecksResourceProvider.GetStringLower("BeginCaption")
            : this.connectionChecksResourceProvider.GetStringLower("End");

        return $"{beamName} / {endOfBeam}";
    }

    private string GetSupportTypeSpecification(
        bool isCapacityDesign,
        bool areBothBeamEndsSupported,
        bool isEndOfBeam,
        IConnectedBeam beam
    )
    {
        // The support text comes from AddSupportsGeneral in report mode: SetSupports reads the
        // beam and fills ReportSupport. The flags must be set before SetSupports is called.
        var addSupports = new AddSupportsGeneral
        {
            IsReport = true,
            IsMaxCapacity = isCapacityDesign,
            AreBothBeamEndsSupported = areBothBeamEndsSupported,
            IsEndOfBeam = isEndOfBeam,
        };

        addSupports.SetSupports(beam);

        return addSupports.ReportSupport;
    }

    private double GetForcesPositionOnBeam(ForcesIn position, IConnectedBeam beam)
    {
        // Bolts and Weld map to the beam's CalculatedPinPosition and Node maps to 0. Position maps
        // to ForceAbsPosition when the parameters are a CreateSegmentParamWrp. Any other case
        // gives NaN.
        return position switch
        {
            ForcesIn.Bolts or ForcesIn.Weld => beam.CalculatedPinPosition,
            ForcesIn.Node => 0,
            ForcesIn.Position => beam.Parameters is CreateSegmentParamWrp prop ? prop.ForceAbsPosition : double.NaN,
            _ => double.NaN,
        };
    }

    /// <summary>
    /// Turns the first force setting into caption text. Weld names the connected member face, and
    /// an unmatched value gives an empty string.
    /// </summary>
    private string? GetForcesPositionType(IConnectionModel model, CreateSegmentParamWrp properties)
    {
        return properties.ForceIn switch
        {
            ForcesIn.Bolts => this.connectionChecksResourceProvider.GetString("Bolts"),
            ForcesIn.Weld => CreateSelectedMemberFaceType(model, properties),
            ForcesIn.Node => this.connectionChecksResourceProvider.GetString("Node"),
            ForcesIn.Position => this.connectionChecksResourceProvider.GetString("Position"),
            _ => string.Empty,
        };
    }

    /// <summary>
    /// Same mapping as GetForcesPositionType, but it reads ForceIn2. It is used only at the start
    /// of continuous beams.
    /// </summary>
    private string? GetForcesPositionType2(IConnectionModel model, CreateSegmentParamWrp properties)
    {
        return properties.ForceIn2 switch
        {
            ForcesIn.Bolts => this.connectionChecksResourceProvider.GetString("Bolts"),
            ForcesIn.Weld => CreateSelectedMemberFaceType(model, properties),
            ForcesIn.Node => this.connectionChecksResourceProvider.GetString("Node"),
            ForcesIn.Position => this.connectionChecksResourceProvider.GetString("Position"),
            _ => string.Empty,
        };
    }

    private string CreateSelectedMemberFaceType(IConnectionModel model, CreateSegmentParamWrp properties)
    {
        // Beams is dereferenced with "!". The only caller is reached after GetSupportsAndForces
        // has checked Beams for null. The beam is matched where its UniqueId equals
        // ForcesInConnectedBeamIndex.
        var connectedBeam = model.Beams!.Values.FirstOrDefault(x => x.UniqueId == properties.ForcesInConnectedBeamIndex);
        var memberFace = this.connectionChecksResourceProvider.GetString("ConnectedMemberFace");

        // When a beam matches, its name is appended, e.g. "<face caption> - B2". Otherwise only
        // the face caption is returned.
        if (connectedBeam is not null)
        {
            return $"{memberFace} - {connectedBeam.Name}";
        }

        return memberFace;
    }
}
