#nullable enable
using System;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Dto.Checkbot;

namespace PrideZa.DataModel.Serialization.Generated
{
    /// <summary>
    /// Generated value-codec mapper for <c>MemberEndNormalizationDecision</c> /
    /// <see cref="MemberEndNormalizationDecisionDto_v1"/> (<c>member-end-normalization-decision</c> v1).
    /// </summary>
    internal sealed class MemberEndNormalizationDecisionMapper : IValueDtoMapper<PrideZa.DataModel.Checkbot.MemberEndNormalizationDecision, MemberEndNormalizationDecisionDto_v1>
    {
        /// <summary>Type identifier this mapper handles.</summary>
        public string TypeId { get { return "member-end-normalization-decision"; } }

        /// <summary>The version emitted on write / handled directly on read.</summary>
        public int Version { get { return 1; } }

        /// <inheritdoc/>
        public Type ValueType { get { return typeof(PrideZa.DataModel.Checkbot.MemberEndNormalizationDecision); } }

        /// <inheritdoc/>
        public Type DtoType { get { return typeof(MemberEndNormalizationDecisionDto_v1); } }

        /// <inheritdoc/>
        public MemberEndNormalizationDecisionDto_v1 ToDto(PrideZa.DataModel.Checkbot.MemberEndNormalizationDecision source, IDtoCaptureContext context)
        {
            return new MemberEndNormalizationDecisionDto_v1
            {
                SourceMemberId = source.SourceMemberId,
                AtStart = source.AtStart,
                Choice = source.Choice,
            };
        }

        /// <inheritdoc/>
        public PrideZa.DataModel.Checkbot.MemberEndNormalizationDecision ToDomain(MemberEndNormalizationDecisionDto_v1 source, IDtoRestoreContext context)
        {
            return new PrideZa.DataModel.Checkbot.MemberEndNormalizationDecision
            {
                SourceMemberId = source.SourceMemberId,
                AtStart = source.AtStart,
                Choice = source.Choice,
            };
        }
    }
}
