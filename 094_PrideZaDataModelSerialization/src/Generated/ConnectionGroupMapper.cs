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

internal sealed class ConnectionGroupMapper : IEntityDtoMapper<Entities.ConnectionGroup, ConnectionGroupDto_v1>
{
    /// <inheritdoc />
    public string TypeId => "connection-group";

    /// <inheritdoc />
    public int Version => 1;

    /// <inheritdoc />
    public Type DomainType => typeof(Entities.ConnectionGroup);

    /// <inheritdoc />
    public Type DtoType => typeof(ConnectionGroupDto_v1);

    /// <inheritdoc />
    public ConnectionGroupDto_v1 ToDto(Entities.ConnectionGroup source, IDtoCaptureContext context)
    {
        ConnectionGroupDto_v1 dto = new ConnectionGroupDto_v1();
        dto.Id = source.Id;
        dto.Name = source.Name;
        // A group with no master connection is written with a null id.
        dto.MasterConnection = source.MasterConnection?.Id;
        List<Guid> childConnections = new List<Guid>();
        // Child ids keep the order of ChildConnections.
        foreach (Entities.Connection sourceItem in source.ChildConnections)
        {
            childConnections.Add(sourceItem.Id);
        }

        dto.ChildConnections = childConnections;
        return dto;
    }

    /// <inheritdoc />
    public Entities.ConnectionGroup ToDomain(ConnectionGroupDto_v1 source, IDtoRestoreContext context)
    {
        // Built from Empty by assigning back AddReference's result for each id; a null id list
        // gives an empty list.
        EntityList<Entities.Connection> childConnections = EntityList<Entities.Connection>.Empty;
        if (source.ChildConnections is not null)
        {
            foreach (Guid reference in source.ChildConnections)
            {
                childConnections = childConnections.AddReference(reference, typeof(Entities.Connection));
            }
        }

        // Name is required. A DTO without it throws DtoFormatException naming the type id, instead
        // of building a group with a null name.
        return new Entities.ConnectionGroup() { Id = source.Id, Name = source.Name ?? throw new DtoFormatException("'connection-group' is missing the required member 'Name'."), ChildConnections = childConnections };
    }

    /// <inheritdoc />
    public void WireReferences(Entities.ConnectionGroup entity, ConnectionGroupDto_v1 source)
    {
        // A null master id leaves MasterConnection unset.
        if (source.MasterConnection is { } masterConnectionId)
        {
            entity.SetReferenceById("MasterConnection", masterConnectionId, typeof(Entities.Connection));
        }
    }
}
