using System;
using System.Collections.Generic;
using PrideZa.DataModel;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Serialization.Dto;
using PrideZa.DataModel.Serialization.Dto.Geometric.Entities;
using PrideZa.DataModel.Geometric.Entities;
using PrideZa.DataModel.Serialization.Slices;
using Entities = PrideZa.DataModel.Geometric.Entities;

namespace PrideZa.DataModel.Serialization.Generated;

internal sealed class ConnectionDesignMapper : IEntityDtoMapper<Entities.ConnectionDesign, ConnectionDesignDto_v1>
{
    /// <inheritdoc />
    public string TypeId => "connection-design";

    /// <inheritdoc />
    public int Version => 1;

    /// <inheritdoc />
    public Type DomainType => typeof(Entities.ConnectionDesign);

    /// <inheritdoc />
    public Type DtoType => typeof(ConnectionDesignDto_v1);

    /// <inheritdoc />
    public ConnectionDesignDto_v1 ToDto(Entities.ConnectionDesign source, IDtoCaptureContext context)
    {
        ConnectionDesignDto_v1 dto = new ConnectionDesignDto_v1();
        dto.Id = source.Id;
        List<Guid> operations = new List<Guid>();
        // The ids keep the order of the source's Operations list.
        foreach (Entities.ConnectionDesignOperation sourceItem in source.Operations)
        {
            operations.Add(sourceItem.Id);
        }

        dto.Operations = operations;
        return dto;
    }

    /// <inheritdoc />
    public Entities.ConnectionDesign ToDomain(ConnectionDesignDto_v1 source, IDtoRestoreContext context)
    {
        // AddReference's result is assigned back on each pass, so the list grows from Empty one
        // reference at a time; ids [a, b] give a list holding a, then b.
        EntityList<Entities.ConnectionDesignOperation> operations = EntityList<Entities.ConnectionDesignOperation>.Empty;
        // A missing id list restores as an empty list rather than failing.
        if (source.Operations is not null)
        {
            foreach (Guid reference in source.Operations)
            {
                operations = operations.AddReference(reference, typeof(Entities.ConnectionDesignOperation));
            }
        }

        return new Entities.ConnectionDesign() { Id = source.Id, Operations = operations };
    }

    /// <inheritdoc />
    public void WireReferences(Entities.ConnectionDesign entity, ConnectionDesignDto_v1 source)
    {
    }
}
