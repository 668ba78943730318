/*
 * Builds Geometry.Member objects from BeamData property records that are read by numeric index,
 * and accumulates lookup tables across calls. Convert maps the raw enums and values, then
 * registers the beam id in MemberMap (preferring a member already known to the provider), records
 * the cross-section and remembers any forces-face beam id. Because Convert looks up related plates
 * in MemberMap, a related beam is only linked if it was converted earlier. WithForcesFaceMember
 * runs after the referenced beams are registered and attaches the forces-face member by copying
 * the member record.
 */
using System.Runtime.CompilerServices;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.WsLib;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.CrossSections;
using Geometry = PrideZa.DataModel.Connection.Geometry;
using Point3D = SyneLin.OpenModel.Geometry3D.Point3D;
using Vector3D = PrideZa.DataModel.Common.Geometry3D.Vector3D;

namespace PrideZa.DataModel.Converters.Connection.DataContract;

internal class MemberConverter
{
    /// <summary>
    /// One instance accumulates state across every Convert call; all three tables start empty.
    /// </summary>
    public MemberConverter(IModelMemberMapProvider memberMapProvider)
    {
        _memberMapProvider = memberMapProvider;
        MemberMap = new Dictionary<int, Geometry.MemberBase>();
        MemberCrossSections = new Dictionary<Guid, CrossSection>();
        _forcesFaceBeams = new Dictionary<Guid, (int BeamId, int FacesBeamId)>();
    }

    /// <summary>
    /// This table is keyed by BeamData.Id and holds either the provider's existing member or the
    /// newly built one. Convert fills it, and WithForcesFaceMember may replace entries.
    /// </summary>
    public IDictionary<int, MemberBase> MemberMap { get; }

    /// <summary>
    /// This table is keyed by the Id of the member stored in MemberMap, which may be the provider's
    /// member rather than the one Convert returns.
    /// </summary>
    public Dictionary<Guid, CrossSection> MemberCrossSections { get; }

    public Geometry.Member Convert(BeamData beamData, IModelCrossSectionProvider crossSectionProvider)
    {
        var data = beamData.Data;
        // The alignment is read first because plate references are only read for Above. None maps
        // to Below.
        var align = ConvertAlign(data.ReadEnum<AlignmentType>(30, TypeValue.BPEditOp));
        Geometry.MemberPlateReference alignedPlate = null;
        Geometry.MemberPlateReference relatedPlate = null;

        if (align == Geometry.MemberAlignment.Above)
        {
            var alignedWith = data.ReadObject<PlateWithSideCmdProp>(31);
            // An ActualId of 0 means no plate was chosen, so the reference stays null. Only the
            // plate part of the combined id is kept here.
            if (alignedWith != null && alignedWith.ActualId != 0)
            {
                LibCmdTools.ExtractBeamAndPlateOfBeamID(alignedWith.ActualId, out _, out int plateBeamID);
                alignedPlate = new Geometry.MemberPlateReference
                {
                    PlateIndex = plateBeamID,
                    Side = ConvertPlateSide(alignedWith.PlateSide),
                };
            }

            var relatedWith = data.ReadObject<PlateWithSideCmdProp>(32);
            if (relatedWith != null && relatedWith.ActualId != 0)
            {
                // The beam part is resolved through MemberMap; if that beam has not been converted
                // yet, Member stays null while the plate index and side are still set.
                LibCmdTools.ExtractBeamAndPlateOfBeamID(relatedWith.ActualId, out int beamID, out int plateBeamID);
                MemberMap.TryGetValue(beamID, out var relatedMember);
                relatedPlate = new Geometry.MemberPlateReference()
                {
                    Member = relatedMember,
                    PlateIndex = plateBeamID,
                    Side = ConvertPlateSide(relatedWith.PlateSide),
                };
            }
        }

        // The readers' success flags for the forces data are not checked, and the out values are
        // used as they come back. A nonzero forcesFaceBeamId is saved below for
        // WithForcesFaceMember.
        MemberForcesInReader.TryRead(data, out var forcesIn, out var forcesPosition, out int forcesFaceBeamId);
        bool hasForcesPositionBegin = MemberForcesInReader.TryReadPositionPerSide(data, out double forcesPositionBegin);

        // Both theoretical lengths stay null unless the reader succeeds.
        bool hasTheoreticalLength = MemberTheoreticalLengthReader.TryRead(data, out double theoreticalLengthY, out double theoreticalLengthZ);

        // ConvertGeometricType, ConvertDefinedBy and ConvertConnectedBy throw
        // SwitchExpressionException for values they do not map, which aborts this beam's
        // conversion. Offset takes X from index 14, Y from index 5 and Z from index 6.
        var member =
            new Geometry.Member()
            {
                Name = beamData.Name,
                IsActive = !beamData.Deactive,
                CrossSection = crossSectionProvider.GetCrossSection(data.ReadObject<CssOpCmdProp>(1)),
                MirrorY = data.ReadBool(12),
                MirrorZ = data.ReadBool(13),
                GeometricType = ConvertGeometricType(data.ReadEnum<SegInsertPointType>(7, TypeValue.BPEditOp)),
                ModelType = MemberModelTypeReader.Read(data),
                ForcesIn = forcesIn,
                ForcesPosition = forcesPosition,
                ForcesPositionBegin = forcesPositionBegin,
                ForcesPositionPerSide = hasForcesPositionBegin,
                TheoreticalLengthY = hasTheoreticalLength ? theoreticalLengthY : null,
                TheoreticalLengthZ = hasTheoreticalLength ? theoreticalLengthZ : null,
                DefinedBy = ConvertDefinedBy(data.ReadEnum<PlacementDefinitionType>(21, TypeValue.BPEditOp)),
                Direction = data.ReadDouble(2),
                Pitch = data.ReadDouble(3),
                Rotation = data.ReadDouble(4),
                Offset = new Vector3D(data.ReadDouble(14), data.ReadDouble(5), data.ReadDouble(6)),
                Align = align,
                AlignedPlate = alignedPlate,
                RelatedPlate = relatedPlate,
                AxisX = ConvertVector(data.ReadObject<Point3D>(27)),
                AxisY = ConvertVector(data.ReadObject<Point3D>(28)),
                AxisZ = ConvertVector(data.ReadObject<Point3D>(29)),
                ConnectedBy = ConvertConnectedBy(data.ReadEnum<SegInsertPointType>(26, TypeValue.BPEditOp)),
            };

        // A member the provider already has takes precedence in MemberMap, but the newly built
        // member is always what gets returned. Add throws if the same beam id is converted twice.
        var memberBase = _memberMapProvider.TryGetMember(beamData.Id, out var existingMember) && existingMember != null
            ? existingMember
            : member;
        MemberMap.Add(beamData.Id, memberBase);
        MemberCrossSections[memberBase.Id] = member.CrossSection;
        if (forcesFaceBeamId != 0)
        {
            // The entry is keyed by the new member's Id, so WithForcesFaceMember must be passed
            // that same instance.
            _forcesFaceBeams[member.Id] = (beamData.Id, forcesFaceBeamId);
        }

        return member;
    }

    /// <summary>
    /// Returns the input unchanged when no forces face was recorded or when the face beam is not in
    /// MemberMap. Otherwise it returns a record copy, leaving the original untouched.
    /// </summary>
    public Geometry.Member WithForcesFaceMember(Geometry.Member member)
    {
        if (!_forcesFaceBeams.TryGetValue(member.Id, out var info) ||
            !MemberMap.TryGetValue(info.FacesBeamId, out var forcesFaceMember))
        {
            return member;
        }

        var updated = member with { ForcesFaceMember = forcesFaceMember };
        // The map entry is replaced only if it still holds this exact instance; an entry holding
        // the provider's existing member is left as it is.
        if (ReferenceEquals(MemberMap[info.BeamId], member))
        {
            MemberMap[info.BeamId] = updated;
        }

        return updated;
    }

    /// <summary>
    /// Only Begin, End, WorkingLine and Weld are accepted; any other value throws.
    /// </summary>
    private ConnectedBy ConvertConnectedBy(SegInsertPointType segInsertPointType)
    {
        return segInsertPointType switch
        {
            SegInsertPointType.Begin => ConnectedBy.Begin,
            SegInsertPointType.End => ConnectedBy.End,
            SegInsertPointType.WorkingLine => ConnectedBy.WorkingLine,
            SegInsertPointType.Weld => ConnectedBy.Weld,
            _ => throw new SwitchExpressionException(nameof(segInsertPointType))
        };
    }

    private Vector3D ConvertVector(Point3D point3D)
    {
        return new Vector3D(point3D.X, point3D.Y, point3D.Z);
    }

    private static MemberAlignment ConvertAlign(AlignmentType alignmentType)
    {
        return alignmentType switch
        {
            AlignmentType.None => MemberAlignment.Below,
            AlignmentType.Above => MemberAlignment.Above,
            _ => throw new SwitchExpressionException(nameof(alignmentType))
        };
    }

    /// <summary>
    /// By2Angles maps to ByAngle and ByBeginOffset maps to ByStartOffset; unlisted values throw.
    /// </summary>
    private static MemberDefinitionType ConvertDefinedBy(PlacementDefinitionType placementDefinitionType)
    {
        return placementDefinitionType switch
        {
            PlacementDefinitionType.TwoPoints => MemberDefinitionType.TwoPoints,
            PlacementDefinitionType.DirAndLength => MemberDefinitionType.DirAndLength,
            PlacementDefinitionType.Projecting => MemberDefinitionType.Projecting,
            PlacementDefinitionType.By2Angles => MemberDefinitionType.ByAngle,
            PlacementDefinitionType.ByBeginOffset => MemberDefinitionType.ByStartOffset,
            PlacementDefinitionType.ByEndOffset => MemberDefinitionType.ByEndOffset,
            _ => throw new SwitchExpressionException(nameof(placementDefinitionType))
        };
    }

    /// <summary>
    /// The writer stores every type but Centerline as WorkingLine, which reads back as Ended.
    /// </summary>
    private static GeometricType ConvertGeometricType(SegInsertPointType segInsertPointType)
    {
        return segInsertPointType switch
        {
            SegInsertPointType.Begin => GeometricType.Ended,
            SegInsertPointType.Middle => GeometricType.Continuous,
            SegInsertPointType.CenterLine => GeometricType.Centerline,
            SegInsertPointType.WorkingLine => GeometricType.Ended,
            _ => throw new SwitchExpressionException(nameof(segInsertPointType))
        };
    }

    private readonly IModelMemberMapProvider _memberMapProvider;
    private readonly Dictionary<Guid, (int BeamId, int FacesBeamId)> _forcesFaceBeams;

    /// <summary>
    /// Unlike the other converters, this one falls back to End for unrecognised side codes instead
    /// of throwing.
    /// </summary>
    private static Geometry.PlateSide ConvertPlateSide(PlateSideCode plateSideCode)
    {
        return plateSideCode switch
        {
            PlateSideCode.START => Geometry.PlateSide.Start,
            PlateSideCode.END => Geometry.PlateSide.End,
            PlateSideCode.TOP => Geometry.PlateSide.Top,
            PlateSideCode.BOTTOM => Geometry.PlateSide.Bottom,
            _ => Geometry.PlateSide.End,
        };
    }
}
