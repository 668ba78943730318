/*
 * Copies a connected-member model type decision to its v1 transfer record and back, field by
 * field. The node id, member source id and model type pass through unchanged. Only ReferencePoint,
 * a Point3D, is converted: through the context's ToValueDto on save and through DtoRead.Value on
 * load, with this mapper's type id and the member name passed along.
 */
#nullable enable
namespace PrideZa.DataModel.Serialization.Generated
{
    internal sealed class ConnectedMemberModelTypeDecisionMapper : IValueDtoMapper<PrideZa.DataModel.Checkbot.ConnectedMemberModelTypeDecision, PrideZa.DataModel.Serialization.Dto.Checkbot.ConnectedMemberModelTypeDecisionDto_v1>
    {
        public string TypeId => "connected-member-model-type-decision";
        public int Version => 1;
        public System.Type ValueType => typeof(PrideZa.DataModel.Checkbot.ConnectedMemberModelTypeDecision);
        public System.Type DtoType => typeof(PrideZa.DataModel.Serialization.Dto.Checkbot.ConnectedMemberModelTypeDecisionDto_v1);

        public PrideZa.DataModel.Serialization.Dto.Checkbot.ConnectedMemberModelTypeDecisionDto_v1 ToDto(PrideZa.DataModel.Checkbot.ConnectedMemberModelTypeDecision source, IDtoCaptureContext context)
        {
            return new PrideZa.DataModel.Serialization.Dto.Checkbot.ConnectedMemberModelTypeDecisionDto_v1
            {
                ConnectionPointNodeId = source.ConnectionPointNodeId,
                ReferencePoint = context.ToValueDto(source.ReferencePoint),
                MemberSourceId = source.MemberSourceId,
                ModelType = source.ModelType,
            };
        }

        /// <summary>
        /// The class has no fields and reads nothing beyond the record and the context, so one
        /// instance can map any number of records.
        /// </summary>
        public PrideZa.DataModel.Checkbot.ConnectedMemberModelTypeDecision ToDomain(PrideZa.DataModel.Serialization.Dto.Checkbot.ConnectedMemberModelTypeDecisionDto_v1 source, IDtoRestoreContext context)
        {
            return new PrideZa.DataModel.Checkbot.ConnectedMemberModelTypeDecision
            {
                ConnectionPointNodeId = source.ConnectionPointNodeId,
                ReferencePoint = DtoRead.Value<PrideZa.DataModel.Common.Geometry3D.Point3D>(context, source.ReferencePoint, "connected-member-model-type-decision", "ReferencePoint"),
                MemberSourceId = source.MemberSourceId,
                ModelType = source.ModelType,
            };
        }
    }
}
