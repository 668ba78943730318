#nullable enable
using System;
using PrideZa.DataModel;
using PrideZa.DataModel.Geometric;
using PrideZa.DataModel.Geometric.Entities;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Dto.Checkbot;

namespace PrideZa.DataModel.Serialization.Generated
{
    /// <summary>
    /// Generated value-codec mapper for <c>MemberPositionDecision</c> /
    /// <see cref="MemberPositionDecisionDto_v1"/> (<c>member-position-decision</c> v1).
    /// </summary>
    internal sealed class MemberPositionDecisionMapper : IValueDtoMapper<PrideZa.DataModel.Checkbot.MemberPositionDecision, MemberPositionDecisionDto_v1>
    {
        /// <summary>Type identifier this mapper handles.</summary>
        public string TypeId { get { return "member-position-decision"; } }

        /// <summary>The version emitted on write / handled directly on read.</summary>
        public int Version { get { return 1; } }

        /// <inheritdoc/>
        public Type ValueType { get { return typeof(PrideZa.DataModel.Checkbot.MemberPositionDecision); } }

        /// <inheritdoc/>
        public Type DtoType { get { return typeof(MemberPositionDecisionDto_v1); } }

        /// <inheritdoc/>
        public MemberPositionDecisionDto_v1 ToDto(PrideZa.DataModel.Checkbot.MemberPositionDecision source, IDtoCaptureContext context)
        {
            return new MemberPositionDecisionDto_v1
            {
                SourceMemberId = source.SourceMemberId,
                Position = context.ToValueDto(source.Position),
            };
        }

        /// <inheritdoc/>
        public PrideZa.DataModel.Checkbot.MemberPositionDecision ToDomain(MemberPositionDecisionDto_v1 source, IDtoRestoreContext context)
        {
            return new PrideZa.DataModel.Checkbot.MemberPositionDecision
            {
                SourceMemberId = source.SourceMemberId,
                Position = DtoRead.Value<MemberPosition>(context, source.Position, "member-position-decision", "Position"),
            };
        }
    }
}
