using System;
using PrideZa.DataModel;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Connection.Targets;
using PrideZa.DataModel.Materials.Welding;
using PrideZa.DataModel.Serialization.Dto.Geometric.Entities;

namespace PrideZa.DataModel.Serialization.Generated;

/// <summary>
/// The cut operations of the geometric model, among them those that belong to no connection. The member,
/// the cutting object and the welds are written as ids and wired by WireReferences.
/// </summary>
internal sealed class UnassignedCutOperationMapper : IEntityDtoMapper<CutOperation, UnassignedCutOperationDto_v1>
{
    /// <inheritdoc />
    public string TypeId => "unassigned-cut-operation";

    /// <inheritdoc />
    public int Version => 1;

    /// <inheritdoc />
    public Type DomainType => typeof(CutOperation);

    /// <inheritdoc />
    public Type DtoType => typeof(UnassignedCutOperationDto_v1);

    /// <inheritdoc />
    public UnassignedCutOperationDto_v1 ToDto(CutOperation source, IDtoCaptureContext context)
    {
        // A missing referenced object is written as a null id, which WireReferences later skips.
        return new UnassignedCutOperationDto_v1
        {
            Id = source.Id,
            Name = source.Name,
            IsActive = source.IsActive,
            Member = source.Member?.Id,
            CutBy = source.CutBy?.Id,
            CuttingMethod = source.CuttingMethod,
            CuttingPlane = source.CuttingPlane,
            Direction = source.Direction,
            Offset = source.Offset,
            ExtendMember = source.ExtendMember,
            WebsWeld = source.WebsWeld?.Id,
            FlangesWeld = source.FlangesWeld?.Id,
        };
    }

    /// <inheritdoc />
    public CutOperation ToDomain(UnassignedCutOperationDto_v1 source, IDtoRestoreContext context)
    {
        // The four references stay unset here; they exist only as ids in the DTO until
        // WireReferences is called.
        return new CutOperation
        {
            Id = source.Id,
            Name = source.Name,
            IsActive = source.IsActive,
            CuttingMethod = source.CuttingMethod,
            CuttingPlane = source.CuttingPlane,
            Direction = source.Direction,
            Offset = source.Offset,
            ExtendMember = source.ExtendMember,
        };
    }

    /// <inheritdoc />
    public void WireReferences(CutOperation entity, UnassignedCutOperationDto_v1 source)
    {
        if (source.Member is { } memberId)
        {
            // Member is resolved as MemberTargetBase, which is narrower than the TargetBase passed
            // for CutBy.
            entity.SetReferenceById("Member", memberId, typeof(MemberTargetBase));
        }

        if (source.CutBy is { } cutById)
        {
            entity.SetReferenceById("CutBy", cutById, typeof(TargetBase));
        }

        if (source.WebsWeld is { } websWeldId)
        {
            entity.SetReferenceById("WebsWeld", websWeldId, typeof(WeldData));
        }

        if (source.FlangesWeld is { } flangesWeldId)
        {
            entity.SetReferenceById("FlangesWeld", flangesWeldId, typeof(WeldData));
        }
    }
}
