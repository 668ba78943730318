/*
 * Maps a member's stored segment model type to the data model's MemberModelType. Read never fails:
 * it falls back to Beam whenever TryRead cannot read the value.
 */
#nullable disable
using ConModeler.ConnectionPlugIn;
using SyneLin.WsLib;
using PrideZa.DataModel.Connection.Geometry;

namespace PrideZa.DataModel.Converters.Connection.DataContract;

/// <summary>
/// Reads the member model type (Beam / Column / With thickness / Bolted member) from member library data.
/// </summary>
public static class MemberModelTypeReader
{
    public static MemberModelType Read(LibItemData beamLibData)
    {
        return TryRead(beamLibData, out var modelType) ? modelType : MemberModelType.Beam;
    }

    public static bool TryRead(LibItemData beamLibData, out MemberModelType modelType)
    {
        // Beam is assigned before the read, so a failed TryRead still hands back Beam, which Read
        // relies on.
        modelType = MemberModelType.Beam;
        BeamSegmentModelType storageType = default;

        if (beamLibData == null || !beamLibData.TryReadEnum(8, out storageType))
        {
            return false;
        }

        modelType = From(storageType);
        return true;
    }

    private static MemberModelType From(BeamSegmentModelType modelType)
    {
        // Both bolted storage variants become BoltedMember. BoltedMemberElement and any unlisted
        // value become Beam, so this mapping never throws.
        return modelType switch
        {
            BeamSegmentModelType.Beam => MemberModelType.Beam,
            BeamSegmentModelType.Column => MemberModelType.Column,
            BeamSegmentModelType.WithThickness => MemberModelType.WithThickness,
            BeamSegmentModelType.BoltedMember => MemberModelType.BoltedMember,
            BeamSegmentModelType.BoltedMemberWithoutMaterialClass => MemberModelType.BoltedMember,
            BeamSegmentModelType.BoltedMemberElement => MemberModelType.Beam,
            _ => MemberModelType.Beam
        };
    }
}
