using System;
using System.Collections.Generic;
using PrideZa.DataModel;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Connection.Targets;
using PrideZa.DataModel.Materials.Welding;
using PrideZa.DataModel.Serialization.Dto.Geometric.Entities;

namespace PrideZa.DataModel.Serialization.Generated;

/// <summary>
/// The weld operations of the geometric model, among them those that belong to no connection. The welded
/// targets and the weld are written as ids and wired by WireReferences.
/// </summary>
internal sealed class UnassignedWeldOperationMapper : IEntityDtoMapper<WeldOperation, UnassignedWeldOperationDto_v1>
{
    /// <inheritdoc />
    public string TypeId => "unassigned-weld-operation";

    /// <inheritdoc />
    public int Version => 1;

    /// <inheritdoc />
    public Type DomainType => typeof(WeldOperation);

    /// <inheritdoc />
    public Type DtoType => typeof(UnassignedWeldOperationDto_v1);

    /// <inheritdoc />
    public UnassignedWeldOperationDto_v1 ToDto(WeldOperation source, IDtoCaptureContext context)
    {
        // FirstPlateEdgeIndex is copied into a new list, so later edits to the entity's list do
        // not change the DTO; a null list stays null.
        return new UnassignedWeldOperationDto_v1
        {
            Id = source.Id,
            Name = source.Name,
            IsActive = source.IsActive,
            MemberOrPlate = source.MemberOrPlate?.Id,
            SecondPlate = source.SecondPlate?.Id,
            Placement = source.Placement,
            FirstPlateEdgeIndex = source.FirstPlateEdgeIndex is null ? null : new List<int>(source.FirstPlateEdgeIndex),
            SecondPlateEdgeIndex = source.SecondPlateEdgeIndex,
            Weld = source.Weld?.Id,
        };
    }

    /// <inheritdoc />
    public WeldOperation ToDomain(UnassignedWeldOperationDto_v1 source, IDtoRestoreContext context)
    {
        // Here the DTO's edge index list is assigned as it is, so the entity and the DTO hold the
        // same list instance.
        return new WeldOperation
        {
            Id = source.Id,
            Name = source.Name,
            IsActive = source.IsActive,
            Placement = source.Placement,
            FirstPlateEdgeIndex = source.FirstPlateEdgeIndex,
            SecondPlateEdgeIndex = source.SecondPlateEdgeIndex,
        };
    }

    /// <inheritdoc />
    public void WireReferences(WeldOperation entity, UnassignedWeldOperationDto_v1 source)
    {
        if (source.MemberOrPlate is { } memberOrPlateId)
        {
            entity.SetReferenceById("MemberOrPlate", memberOrPlateId, typeof(TargetBase));
        }

        if (source.SecondPlate is { } secondPlateId)
        {
            entity.SetReferenceById("SecondPlate", secondPlateId, typeof(TargetBase));
        }

        if (source.Weld is { } weldId)
        {
            entity.SetReferenceById("Weld", weldId, typeof(WeldData));
        }
    }
}
