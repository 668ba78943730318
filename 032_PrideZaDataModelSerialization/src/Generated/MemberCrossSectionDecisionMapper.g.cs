#nullable enable
using System;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Dto.Checkbot;

namespace PrideZa.DataModel.Serialization.Generated
{
    /// <summary>
    /// Generated value-codec mapper for <c>MemberCrossSectionDecision</c> /
    /// <see cref="MemberCrossSectionDecisionDto_v1"/> (<c>member-cross-section-decision</c> v1).
    /// </summary>
    internal sealed class MemberCrossSectionDecisionMapper : IValueDtoMapper<PrideZa.DataModel.Checkbot.MemberCrossSectionDecision, MemberCrossSectionDecisionDto_v1>
    {
        /// <summary>Type identifier this mapper handles.</summary>
        public string TypeId { get { return "member-cross-section-decision"; } }

        /// <summary>The version emitted on write / handled directly on read.</summary>
        public int Version { get { return 1; } }

        /// <inheritdoc/>
        public Type ValueType { get { return typeof(PrideZa.DataModel.Checkbot.MemberCrossSectionDecision); } }

        /// <inheritdoc/>
        public Type DtoType { get { return typeof(MemberCrossSectionDecisionDto_v1); } }

        /// <inheritdoc/>
        public MemberCrossSectionDecisionDto_v1 ToDto(PrideZa.DataModel.Checkbot.MemberCrossSectionDecision source, IDtoCaptureContext context)
        {
            return new MemberCrossSectionDecisionDto_v1
            {
                SourceMemberId = source.SourceMemberId,
                CrossSectionName = source.CrossSectionName,
            };
        }

        /// <inheritdoc/>
        public PrideZa.DataModel.Checkbot.MemberCrossSectionDecision ToDomain(MemberCrossSectionDecisionDto_v1 source, IDtoRestoreContext context)
        {
            return new PrideZa.DataModel.Checkbot.MemberCrossSectionDecision
            {
                SourceMemberId = source.SourceMemberId,
                CrossSectionName = source.CrossSectionName ?? string.Empty,
            };
        }
    }
}
