/*
 * Saves and restores a connected-member settings decision as a v1 transfer record. Both directions
 * copy the same eleven scalar and id fields one to one. Only ReferencePoint goes through the
 * context: ToValueDto on save, and DtoRead.Value as a Point3D on load. Nothing is checked or
 * defaulted here, so whatever the record holds for the force position and theoretical length
 * fields reaches the domain object as is.
 */
#nullable enable
namespace PrideZa.DataModel.Serialization.Generated
{
    internal sealed class ConnectedMemberSettingsDecisionMapper : IValueDtoMapper<PrideZa.DataModel.Checkbot.ConnectedMemberSettingsDecision, PrideZa.DataModel.Serialization.Dto.Checkbot.ConnectedMemberSettingsDecisionDto_v1>
    {
        public string TypeId => "connected-member-settings-decision";
        public int Version => 1;
        public System.Type ValueType => typeof(PrideZa.DataModel.Checkbot.ConnectedMemberSettingsDecision);
        public System.Type DtoType => typeof(PrideZa.DataModel.Serialization.Dto.Checkbot.ConnectedMemberSettingsDecisionDto_v1);

        public PrideZa.DataModel.Serialization.Dto.Checkbot.ConnectedMemberSettingsDecisionDto_v1 ToDto(PrideZa.DataModel.Checkbot.ConnectedMemberSettingsDecision source, IDtoCaptureContext context)
        {
            return new PrideZa.DataModel.Serialization.Dto.Checkbot.ConnectedMemberSettingsDecisionDto_v1
            {
                ConnectionPointNodeId = source.ConnectionPointNodeId,
                ReferencePoint = context.ToValueDto(source.ReferencePoint),
                MemberSourceId = source.MemberSourceId,
                ForcesIn = source.ForcesIn,
                ForcesPosition = source.ForcesPosition,
                ForcesPositionBegin = source.ForcesPositionBegin,
                ForcesPositionPerSide = source.ForcesPositionPerSide,
                AnalysisForcesPosition = source.AnalysisForcesPosition,
                AnalysisForcesPositionBegin = source.AnalysisForcesPositionBegin,
                ForcesFaceMemberSourceId = source.ForcesFaceMemberSourceId,
                TheoreticalLengthY = source.TheoreticalLengthY,
                TheoreticalLengthZ = source.TheoreticalLengthZ,
            };
        }

        /// <summary>
        /// Unlike the entity mappers, this value mapper has no WireReferences step. MemberSourceId
        /// and ForcesFaceMemberSourceId are copied as plain ids and are never resolved to objects.
        /// </summary>
        public PrideZa.DataModel.Checkbot.ConnectedMemberSettingsDecision ToDomain(PrideZa.DataModel.Serialization.Dto.Checkbot.ConnectedMemberSettingsDecisionDto_v1 source, IDtoRestoreContext context)
        {
            return new PrideZa.DataModel.Checkbot.ConnectedMemberSettingsDecision
            {
                ConnectionPointNodeId = source.ConnectionPointNodeId,
                ReferencePoint = DtoRead.Value<PrideZa.DataModel.Common.Geometry3D.Point3D>(context, source.ReferencePoint, "connected-member-settings-decision", "ReferencePoint"),
                MemberSourceId = source.MemberSourceId,
                ForcesIn = source.ForcesIn,
                ForcesPosition = source.ForcesPosition,
                ForcesPositionBegin = source.ForcesPositionBegin,
                ForcesPositionPerSide = source.ForcesPositionPerSide,
                AnalysisForcesPosition = source.AnalysisForcesPosition,
                AnalysisForcesPositionBegin = source.AnalysisForcesPositionBegin,
                ForcesFaceMemberSourceId = source.ForcesFaceMemberSourceId,
                TheoreticalLengthY = source.TheoreticalLengthY,
                TheoreticalLengthZ = source.TheoreticalLengthZ,
            };
        }
    }
}
