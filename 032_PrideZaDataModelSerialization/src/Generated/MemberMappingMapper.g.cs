#nullable enable
using System;
using System.Collections.Generic;
using PrideZa.DataModel;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Geometric.Entities;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToAnalytical;

namespace PrideZa.DataModel.Serialization.Generated
{
    /// <summary>
    /// Generated entity-codec mapper for <c>MemberMapping</c> /
    /// <see cref="MemberMappingDto_v1"/> (<c>member-mapping</c> v1).
    /// </summary>
    internal sealed class MemberMappingMapper : IEntityDtoMapper<PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical.MemberMapping, MemberMappingDto_v1>
    {
        /// <summary>Type identifier this mapper handles.</summary>
        public string TypeId { get { return "member-mapping"; } }

        /// <summary>The version emitted on write / handled directly on read.</summary>
        public int Version { get { return 1; } }

        /// <inheritdoc/>
        public Type DomainType { get { return typeof(PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical.MemberMapping); } }

        /// <inheritdoc/>
        public Type DtoType { get { return typeof(MemberMappingDto_v1); } }

        /// <inheritdoc/>
        public MemberMappingDto_v1 ToDto(PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical.MemberMapping source, IDtoCaptureContext context)
        {
            var dto = new MemberMappingDto_v1();
            dto.Id = source.Id;
            dto.Type = source.Type;
            dto.SplitMode = source.SplitMode;
            dto.Signals = source.Signals == null ? null : context.ToValueDto(source.Signals);
            dto.Category = source.Category;
            dto.ReasonCodes = source.ReasonCodes;
            dto.StartReasonCodes = source.StartReasonCodes;
            dto.EndReasonCodes = source.EndReasonCodes;
            dto.StartEndMode = source.StartEndMode;
            dto.EndEndMode = source.EndEndMode;
            var decisions = new List<ValueDto>();
            foreach (var item in source.Decisions)
            {
                decisions.Add(context.ToValueDto(item));
            }
            dto.Decisions = decisions;
            dto.DroppedDecisionCount = source.DroppedDecisionCount;
            dto.DecisionsStale = source.DecisionsStale;
            dto.Confirmed = source.Confirmed;
            var connectionReadPoints = new List<ValueDto>();
            foreach (var item in source.ConnectionReadPoints)
            {
                connectionReadPoints.Add(context.ToValueDto(item));
            }
            dto.ConnectionReadPoints = connectionReadPoints;
            var segmentsToElements = new List<Guid>();
            foreach (var item in source.SegmentsToElements)
            {
                segmentsToElements.Add(item.Id);
            }
            dto.SegmentsToElements = segmentsToElements;
            dto.GeometricMember = source.GeometricMember?.Id;
            return dto;
        }

        /// <inheritdoc/>
        public PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical.MemberMapping ToDomain(MemberMappingDto_v1 source, IDtoRestoreContext context)
        {
            var decisions = new List<PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical.MappingDecision>();
            if (source.Decisions != null)
            {
                for (int i = 0; i < source.Decisions.Count; i++)
                {
                    decisions.Add(DtoRead.Element<PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical.MappingDecision>(context, source.Decisions[i], "member-mapping", "Decisions", i));
                }
            }
            var connectionReadPoints = new List<PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical.ConnectionReadPoint>();
            if (source.ConnectionReadPoints != null)
            {
                for (int i = 0; i < source.ConnectionReadPoints.Count; i++)
                {
                    connectionReadPoints.Add(DtoRead.Element<PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical.ConnectionReadPoint>(context, source.ConnectionReadPoints[i], "member-mapping", "ConnectionReadPoints", i));
                }
            }
            var segmentsToElements = EntityList<PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical.MemberSegmentToElements>.Empty;
            if (source.SegmentsToElements != null)
            {
                foreach (var refId in source.SegmentsToElements)
                {
                    segmentsToElements = segmentsToElements.AddReference(refId, typeof(PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical.MemberSegmentToElements));
                }
            }
            var entity = new PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical.MemberMapping
            {
                Id = source.Id,
                Type = source.Type,
                SplitMode = source.SplitMode,
                Signals = DtoRead.ValueOrNull<PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical.MappingSignals>(context, source.Signals, "member-mapping", "Signals"),
                Category = source.Category,
                ReasonCodes = source.ReasonCodes,
                StartReasonCodes = source.StartReasonCodes,
                EndReasonCodes = source.EndReasonCodes,
                StartEndMode = source.StartEndMode,
                EndEndMode = source.EndEndMode,
                Decisions = decisions,
                DroppedDecisionCount = source.DroppedDecisionCount,
                DecisionsStale = source.DecisionsStale,
                Confirmed = source.Confirmed,
                ConnectionReadPoints = connectionReadPoints,
                SegmentsToElements = segmentsToElements,
            };
            return entity;
        }

        /// <inheritdoc/>
        public void WireReferences(PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical.MemberMapping entity, MemberMappingDto_v1 source)
        {
            if (source.GeometricMember.HasValue)
            {
                EntityRestore.SetReferenceById(entity, "GeometricMember", source.GeometricMember.GetValueOrDefault(), typeof(Member));
            }
        }
    }
}
