using PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical;
using PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToAnalytical;

namespace PrideZa.DataModel.Serialization.Generated;

internal sealed class GeometricToAnalyticalEntitiesMappingMapper : IEntityDtoMapper<EntitiesMapping, EntitiesMappingDto_v1>
{
    public string TypeId => "geometric-to-analytical-entities-mapping";
    public int Version => 1;
    public Type DomainType => typeof(EntitiesMapping);
    public Type DtoType => typeof(EntitiesMappingDto_v1);

    public EntitiesMappingDto_v1 ToDto(EntitiesMapping source, IDtoCaptureContext context)
    {
        // Pairs go in through the indexer rather than Add, so if two keys share an Id the later
        // pair overwrites the earlier one instead of throwing.
        var members = new Dictionary<Guid, Guid>();
        foreach (var kv in source.Members)
        {
            members[kv.Key.Id] = kv.Value.Id;
        }

        return new EntitiesMappingDto_v1
        {
            Id = source.Id,
            Members = members,
        };
    }

    public EntitiesMapping ToDomain(EntitiesMappingDto_v1 source, IDtoRestoreContext context)
    {
        return new EntitiesMapping { Id = source.Id, Members = PrideZa.DataModel.Collections.EntityDictionary<PrideZa.DataModel.Geometric.Entities.Member, MemberMappingBase>.Empty };
    }

    public void WireReferences(EntitiesMapping entity, EntitiesMappingDto_v1 source)
    {
        if (source.Members is not null)
        {
            var dict = PrideZa.DataModel.Collections.EntityDictionary<PrideZa.DataModel.Geometric.Entities.Member, MemberMappingBase>.Empty;
            foreach (var kv in source.Members)
            {
                // Each call returns the collection with the pair added, and reassigning dict is
                // what makes the entries accumulate.
                dict = dict.AddEntityKeyReference(kv.Key, kv.Value);
            }

            PrideZa.DataModel.EntityRestore.SetCollectionById(entity, "Members", dict);
        }
    }
}
