#nullable enable
using System;
using System.Collections.Generic;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Dto.Checkbot;

namespace PrideZa.DataModel.Serialization.Generated
{
    /// <summary>
    /// Generated value-codec mapper for <c>MemberRoleDecision</c> /
    /// <see cref="MemberRoleDecisionDto_v1"/> (<c>member-role-decision</c> v1).
    /// </summary>
    internal sealed class MemberRoleDecisionMapper : IValueDtoMapper<PrideZa.DataModel.Checkbot.MemberRoleDecision, MemberRoleDecisionDto_v1>
    {
        /// <summary>Type identifier this mapper handles.</summary>
        public string TypeId { get { return "member-role-decision"; } }

        /// <summary>The version emitted on write / handled directly on read.</summary>
        public int Version { get { return 1; } }

        /// <inheritdoc/>
        public Type ValueType { get { return typeof(PrideZa.DataModel.Checkbot.MemberRoleDecision); } }

        /// <inheritdoc/>
        public Type DtoType { get { return typeof(MemberRoleDecisionDto_v1); } }

        /// <inheritdoc/>
        public MemberRoleDecisionDto_v1 ToDto(PrideZa.DataModel.Checkbot.MemberRoleDecision source, IDtoCaptureContext context)
        {
            var dto = new MemberRoleDecisionDto_v1();
            dto.SourceMemberId = source.SourceMemberId;
            dto.Role = source.Role;
            var continuousConnectionPointIds = new List<int>();
            foreach (var item in source.ContinuousConnectionPointIds)
            {
                continuousConnectionPointIds.Add(item);
            }
            dto.ContinuousConnectionPointIds = continuousConnectionPointIds;
            var switchedConnectionPointIds = new List<int>();
            foreach (var item in source.SwitchedConnectionPointIds)
            {
                switchedConnectionPointIds.Add(item);
            }
            dto.SwitchedConnectionPointIds = switchedConnectionPointIds;
            return dto;
        }

        /// <inheritdoc/>
        public PrideZa.DataModel.Checkbot.MemberRoleDecision ToDomain(MemberRoleDecisionDto_v1 source, IDtoRestoreContext context)
        {
            var continuousConnectionPointIds = new List<int>();
            if (source.ContinuousConnectionPointIds != null)
            {
                for (int i = 0; i < source.ContinuousConnectionPointIds.Count; i++)
                {
                    continuousConnectionPointIds.Add(source.ContinuousConnectionPointIds[i]);
                }
            }
            var switchedConnectionPointIds = new List<int>();
            if (source.SwitchedConnectionPointIds != null)
            {
                for (int i = 0; i < source.SwitchedConnectionPointIds.Count; i++)
                {
                    switchedConnectionPointIds.Add(source.SwitchedConnectionPointIds[i]);
                }
            }
            return new PrideZa.DataModel.Checkbot.MemberRoleDecision
            {
                SourceMemberId = source.SourceMemberId,
                Role = source.Role,
                ContinuousConnectionPointIds = continuousConnectionPointIds,
                SwitchedConnectionPointIds = switchedConnectionPointIds,
            };
        }
    }
}
