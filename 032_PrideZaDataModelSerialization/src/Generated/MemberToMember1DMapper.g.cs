#nullable enable
using System;
using System.Collections.Generic;
using PrideZa.DataModel;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.PhysicalToAnalytical;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Serialization.Generated
{
    /// <summary>
    /// Generated entity-codec mapper for <c>MemberToMember1D</c> /
    /// <see cref="MemberToMember1DDto_v1"/> (<c>member-to-member-1d</c> v1).
    /// </summary>
    internal sealed class MemberToMember1DMapper : IEntityDtoMapper<PrideZa.DataModel.Checkbot.Mapping.PhysicalToAnalytical.MemberToMember1D, MemberToMember1DDto_v1>
    {
        /// <summary>Type identifier this mapper handles.</summary>
        public string TypeId { get { return "member-to-member-1d"; } }

        /// <summary>The version emitted on write / handled directly on read.</summary>
        public int Version { get { return 1; } }

        /// <inheritdoc/>
        public Type DomainType { get { return typeof(PrideZa.DataModel.Checkbot.Mapping.PhysicalToAnalytical.MemberToMember1D); } }

        /// <inheritdoc/>
        public Type DtoType { get { return typeof(MemberToMember1DDto_v1); } }

        /// <inheritdoc/>
        public MemberToMember1DDto_v1 ToDto(PrideZa.DataModel.Checkbot.Mapping.PhysicalToAnalytical.MemberToMember1D source, IDtoCaptureContext context)
        {
            var dto = new MemberToMember1DDto_v1();
            dto.Id = source.Id;
            dto.PhysicalMember = source.PhysicalMember?.Id;
            var segmentsToElements = new List<Guid>();
            foreach (var item in source.SegmentsToElements)
            {
                segmentsToElements.Add(item.Id);
            }
            dto.SegmentsToElements = segmentsToElements;
            return dto;
        }

        /// <inheritdoc/>
        public PrideZa.DataModel.Checkbot.Mapping.PhysicalToAnalytical.MemberToMember1D ToDomain(MemberToMember1DDto_v1 source, IDtoRestoreContext context)
        {
            var segmentsToElements = EntityList<PrideZa.DataModel.Checkbot.Mapping.PhysicalToAnalytical.MemberSegmentToElements>.Empty;
            if (source.SegmentsToElements != null)
            {
                foreach (var refId in source.SegmentsToElements)
                {
                    segmentsToElements = segmentsToElements.AddReference(refId, typeof(PrideZa.DataModel.Checkbot.Mapping.PhysicalToAnalytical.MemberSegmentToElements));
                }
            }
            var entity = new PrideZa.DataModel.Checkbot.Mapping.PhysicalToAnalytical.MemberToMember1D
            {
                Id = source.Id,
                PhysicalMember = null!,
                SegmentsToElements = segmentsToElements,
            };
            return entity;
        }

        /// <inheritdoc/>
        public void WireReferences(PrideZa.DataModel.Checkbot.Mapping.PhysicalToAnalytical.MemberToMember1D entity, MemberToMember1DDto_v1 source)
        {
            if (source.PhysicalMember.HasValue)
            {
                EntityRestore.SetReferenceById(entity, "PhysicalMember", source.PhysicalMember.GetValueOrDefault(), typeof(Member));
            }
        }
    }
}
