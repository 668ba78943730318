using System;
using PrideZa.DataModel;
using PrideZa.DataModel.Serialization.Dto;
using PrideZa.DataModel.Serialization.Dto.Geometric.Entities;
using PrideZa.DataModel.Geometric.Entities;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Serialization.Slices;
using Entities = PrideZa.DataModel.Geometric.Entities;

namespace PrideZa.DataModel.Serialization.Generated;

internal sealed class ConnectionDesignOperationMapper : IEntityDtoMapper<Entities.ConnectionDesignOperation, ConnectionDesignOperationDto_v1>
{
    /// <inheritdoc />
    public string TypeId => "connection-design-operation";

    /// <inheritdoc />
    public int Version => 1;

    /// <inheritdoc />
    public Type DomainType => typeof(Entities.ConnectionDesignOperation);

    /// <inheritdoc />
    public Type DtoType => typeof(ConnectionDesignOperationDto_v1);

    /// <inheritdoc />
    public ConnectionDesignOperationDto_v1 ToDto(Entities.ConnectionDesignOperation source, IDtoCaptureContext context)
    {
        // A wrapper without an operation is captured with a null Operation id.
        return new ConnectionDesignOperationDto_v1
        {
            Id = source.Id, 
            Operation = source.Operation?.Id, 
            SourceId = source.SourceId, 
            OriginalModelId = source.OriginalModelId, 
            IsUserEdited = source.IsUserEdited, 
            IsUserAdded = source.IsUserAdded, 
            BaselineSignature = source.BaselineSignature, 
            IsGenerated = source.IsGenerated,
        };
    }

    /// <inheritdoc />
    public Entities.ConnectionDesignOperation ToDomain(ConnectionDesignOperationDto_v1 source, IDtoRestoreContext context)
    {
        // null! only fills the non-nullable property until WireReferences runs; the DTO's
        // Operation id is not read here.
        return new Entities.ConnectionDesignOperation
        {
            Id = source.Id, 
            Operation = null!, 
            SourceId = source.SourceId, 
            OriginalModelId = source.OriginalModelId, 
            IsUserEdited = source.IsUserEdited, 
            IsUserAdded = source.IsUserAdded, 
            BaselineSignature = source.BaselineSignature, 
            IsGenerated = source.IsGenerated,
        };
    }

    /// <inheritdoc />
    public void WireReferences(Entities.ConnectionDesignOperation entity, ConnectionDesignOperationDto_v1 source)
    {
        if (source.Operation is { } operationId)
        {
            // The expected type is the Operation type from
            // PrideZa.DataModel.Connection.Operations, not the wrapper's own type.
            entity.SetReferenceById("Operation", operationId, typeof(Operation));
        }
    }
}
