#nullable enable
using System;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Dto.Checkbot;

namespace PrideZa.DataModel.Serialization.Generated
{
    /// <summary>
    /// Generated value-codec mapper for <c>MemberSplitDecision</c> /
    /// <see cref="MemberSplitDecisionDto_v1"/> (<c>member-split-decision</c> v1).
    /// </summary>
    internal sealed class MemberSplitDecisionMapper : IValueDtoMapper<PrideZa.DataModel.Checkbot.MemberSplitDecision, MemberSplitDecisionDto_v1>
    {
        /// <summary>Type identifier this mapper handles.</summary>
        public string TypeId { get { return "member-split-decision"; } }

        /// <summary>The version emitted on write / handled directly on read.</summary>
        public int Version { get { return 1; } }

        /// <inheritdoc/>
        public Type ValueType { get { return typeof(PrideZa.DataModel.Checkbot.MemberSplitDecision); } }

        /// <inheritdoc/>
        public Type DtoType { get { return typeof(MemberSplitDecisionDto_v1); } }

        /// <inheritdoc/>
        public MemberSplitDecisionDto_v1 ToDto(PrideZa.DataModel.Checkbot.MemberSplitDecision source, IDtoCaptureContext context)
        {
            return new MemberSplitDecisionDto_v1
            {
                SourceMemberId = source.SourceMemberId,
                Distance = source.Distance,
                FromEnd = source.FromEnd,
            };
        }

        /// <inheritdoc/>
        public PrideZa.DataModel.Checkbot.MemberSplitDecision ToDomain(MemberSplitDecisionDto_v1 source, IDtoRestoreContext context)
        {
            return new PrideZa.DataModel.Checkbot.MemberSplitDecision
            {
                SourceMemberId = source.SourceMemberId,
                Distance = source.Distance,
                FromEnd = source.FromEnd,
            };
        }
    }
}
