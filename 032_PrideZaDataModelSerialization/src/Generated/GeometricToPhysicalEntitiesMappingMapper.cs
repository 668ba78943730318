using PrideZa.DataModel.Checkbot.Mapping.GeometricToPhysical;
using PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToPhysical;

namespace PrideZa.DataModel.Serialization.Generated;

internal sealed class GeometricToPhysicalEntitiesMappingMapper : IEntityDtoMapper<EntitiesMapping, EntitiesMappingDto_v1>
{
    public string TypeId => "geometric-to-physical-entities-mapping";
    public int Version => 1;
    public Type DomainType => typeof(EntitiesMapping);
    public Type DtoType => typeof(EntitiesMappingDto_v1);

    public EntitiesMappingDto_v1 ToDto(EntitiesMapping source, IDtoCaptureContext context)
    {
        // Keys and values are both reduced to ids, and because the indexer assigns them, a
        // repeated key id keeps its last value.
        var members = new Dictionary<Guid, Guid>();
        foreach (var kv in source.Members)
        {
            members[kv.Key.Id] = kv.Value.Id;
        }

        // Connections are flattened the same way into a separate dictionary.
        var connections = new Dictionary<Guid, Guid>();
        foreach (var kv in source.Connections)
        {
            connections[kv.Key.Id] = kv.Value.Id;
        }

        return new EntitiesMappingDto_v1
        {
            Id = source.Id,
            Members = members,
            Connections = connections,
        };
    }

    public EntitiesMapping ToDomain(EntitiesMappingDto_v1 source, IDtoRestoreContext context)
    {
        return new EntitiesMapping
        {
            Id = source.Id,
            Members = PrideZa.DataModel.Collections.EntityDictionary<PrideZa.DataModel.Geometric.Entities.Member, MemberMappingBase>.Empty,
            Connections = PrideZa.DataModel.Collections.EntityDictionary<PrideZa.DataModel.Geometric.Entities.Connection, ConnectionToConnections>.Empty,
        };
    }

    public void WireReferences(EntitiesMapping entity, EntitiesMappingDto_v1 source)
    {
        if (source.Members is not null)
        {
            var dict = PrideZa.DataModel.Collections.EntityDictionary<PrideZa.DataModel.Geometric.Entities.Member, MemberMappingBase>.Empty;
            foreach (var kv in source.Members)
            {
                // The returned collection is reassigned on each pass so the pairs accumulate.
                dict = dict.AddEntityKeyReference(kv.Key, kv.Value);
            }

            PrideZa.DataModel.EntityRestore.SetCollectionById(entity, "Members", dict);
        }

        // A null Connections likewise leaves Connections empty, whatever happened to Members.
        if (source.Connections is not null)
        {
            var dict = PrideZa.DataModel.Collections.EntityDictionary<PrideZa.DataModel.Geometric.Entities.Connection, ConnectionToConnections>.Empty;
            foreach (var kv in source.Connections)
            {
                dict = dict.AddEntityKeyReference(kv.Key, kv.Value);
            }

            PrideZa.DataModel.EntityRestore.SetCollectionById(entity, "Connections", dict);
        }
    }
}
