#nullable enable
using System;
using System.Collections.Generic;
using PrideZa.DataModel;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Geometric.Entities;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToPhysical;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Serialization.Generated
{
    /// <summary>
    /// Generated entity-codec mapper for <c>MemberToMembers</c> /
    /// <see cref="MemberToMembersDto_v1"/> (<c>member-to-members</c> v1).
    /// </summary>
    internal sealed class MemberToMembersMapper : IEntityDtoMapper<PrideZa.DataModel.Checkbot.Mapping.GeometricToPhysical.MemberToMembers, MemberToMembersDto_v1>
    {
        /// <summary>Type identifier this mapper handles.</summary>
        public string TypeId { get { return "member-to-members"; } }

        /// <summary>The version emitted on write / handled directly on read.</summary>
        public int Version { get { return 1; } }

        /// <inheritdoc/>
        public Type DomainType { get { return typeof(PrideZa.DataModel.Checkbot.Mapping.GeometricToPhysical.MemberToMembers); } }

        /// <inheritdoc/>
        public Type DtoType { get { return typeof(MemberToMembersDto_v1); } }

        /// <inheritdoc/>
        public MemberToMembersDto_v1 ToDto(PrideZa.DataModel.Checkbot.Mapping.GeometricToPhysical.MemberToMembers source, IDtoCaptureContext context)
        {
            var dto = new MemberToMembersDto_v1();
            dto.Id = source.Id;
            var physicalMembers = new List<Guid>();
            foreach (var item in source.PhysicalMembers)
            {
                physicalMembers.Add(item.Id);
            }
            dto.PhysicalMembers = physicalMembers;
            dto.GeometricMember = source.GeometricMember?.Id;
            return dto;
        }

        /// <inheritdoc/>
        public PrideZa.DataModel.Checkbot.Mapping.GeometricToPhysical.MemberToMembers ToDomain(MemberToMembersDto_v1 source, IDtoRestoreContext context)
        {
            var physicalMembers = EntityList<PrideZa.DataModel.Source.Physical.Entities.Member>.Empty;
            if (source.PhysicalMembers != null)
            {
                foreach (var refId in source.PhysicalMembers)
                {
                    physicalMembers = physicalMembers.AddReference(refId, typeof(PrideZa.DataModel.Source.Physical.Entities.Member));
                }
            }
            var entity = new PrideZa.DataModel.Checkbot.Mapping.GeometricToPhysical.MemberToMembers
            {
                Id = source.Id,
                PhysicalMembers = physicalMembers,
            };
            return entity;
        }

        /// <inheritdoc/>
        public void WireReferences(PrideZa.DataModel.Checkbot.Mapping.GeometricToPhysical.MemberToMembers entity, MemberToMembersDto_v1 source)
        {
            if (source.GeometricMember.HasValue)
            {
                EntityRestore.SetReferenceById(entity, "GeometricMember", source.GeometricMember.GetValueOrDefault(), typeof(PrideZa.DataModel.Geometric.Entities.Member));
            }
        }
    }
}
