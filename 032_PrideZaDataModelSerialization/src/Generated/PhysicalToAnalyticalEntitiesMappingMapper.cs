#nullable enable

using System;
using System.Collections.Generic;
using PrideZa.DataModel;
using PrideZa.DataModel.Checkbot.Mapping.PhysicalToAnalytical;
using PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.PhysicalToAnalytical;

namespace PrideZa.DataModel.Serialization.Generated;

internal sealed class PhysicalToAnalyticalEntitiesMappingMapper : IEntityDtoMapper<EntitiesMapping, EntitiesMappingDto_v1>
{
    public string TypeId => "physical-to-analytical-entities-mapping";

    public int Version => 1;

    public Type DomainType => typeof(EntitiesMapping);

    public Type DtoType => typeof(EntitiesMappingDto_v1);

    public EntitiesMappingDto_v1 ToDto(EntitiesMapping source, IDtoCaptureContext context)
    {
        var dto = new EntitiesMappingDto_v1();
        dto.Id = source.Id;
        var membersMap = new Dictionary<Guid, Guid>();
        foreach (var kvp in source.Members)
        {
            // Only the ids of key and value are kept. Writing through the indexer means two keys
            // with the same Id leave just the last pair.
            membersMap[(kvp.Key.Id)] = kvp.Value.Id;
        }
        dto.Members = membersMap;
        return dto;
    }

    public EntitiesMapping ToDomain(EntitiesMappingDto_v1 source, IDtoRestoreContext context)
    {
        return new EntitiesMapping
        {
            Id = source.Id,
            Members = PrideZa.DataModel.Collections.EntityDictionary<PrideZa.DataModel.Source.Physical.Entities.Member, MemberToMember1D>.Empty
        };
    }

    public void WireReferences(EntitiesMapping entity, EntitiesMappingDto_v1 source)
    {
        if (source.Members != null)
        {
            var memberToMemberMap = PrideZa.DataModel.Collections.EntityDictionary<PrideZa.DataModel.Source.Physical.Entities.Member, MemberToMember1D>.Empty;
            foreach (var kvp in source.Members)
            {
                // AddEntityKeyReference returns the dictionary, so the result is reassigned on
                // every pass; an empty stored dictionary leaves Members empty.
                memberToMemberMap = memberToMemberMap.AddEntityKeyReference(kvp.Key, kvp.Value);
            }
            EntityRestore.SetCollectionById((PrideZa.DataModel.Entity)entity, "Members", memberToMemberMap);
        }
    }
}
