using System;
using PrideZa.DataModel;
using PrideZa.DataModel.Serialization.Dto;
using PrideZa.DataModel.Serialization.Dto.Geometric.Entities;
using PrideZa.DataModel.Geometric.Entities;
using PrideZa.DataModel.Serialization.Slices;
using Entities = PrideZa.DataModel.Geometric.Entities;

namespace PrideZa.DataModel.Serialization.Generated;

/// <summary>
/// Its Version of 2 matches the connected-member registration flagged true in GeneratedDtos. A
/// version 1 DTO cannot be passed here and must first be turned into a ConnectedMemberDto_v2, as
/// ConnectedMemberDtoV1ToV2Migration does.
/// </summary>
internal sealed class ConnectedMemberMapper : IEntityDtoMapper<Entities.ConnectedMember, ConnectedMemberDto_v2>
{
    /// <inheritdoc />
    public string TypeId => "connected-member";

    /// <inheritdoc />
    public int Version => 2;

    /// <inheritdoc />
    public Type DomainType => typeof(Entities.ConnectedMember);

    /// <inheritdoc />
    public Type DtoType => typeof(ConnectedMemberDto_v2);

    /// <inheritdoc />
    public ConnectedMemberDto_v2 ToDto(Entities.ConnectedMember source, IDtoCaptureContext context)
    {
        // The null-conditional access writes an unset reference as a null id rather than throwing.
        return new ConnectedMemberDto_v2
        {
            Id = source.Id, 
            IsContinuous = source.IsContinuous, 
            IsBearing = source.IsBearing, 
            OrderInTopology = source.OrderInTopology, 
            ModelType = source.ModelType, 
            ForcesIn = source.ForcesIn, 
            ForcesPosition = source.ForcesPosition, 
            ForcesPositionBegin = source.ForcesPositionBegin, 
            ForcesPositionPerSide = source.ForcesPositionPerSide, 
            AnalysisForcesPosition = source.AnalysisForcesPosition, 
            AnalysisForcesPositionBegin = source.AnalysisForcesPositionBegin, 
            ForcesFaceMember = source.ForcesFaceMember?.Id, 
            TheoreticalLengthY = source.TheoreticalLengthY, 
            TheoreticalLengthZ = source.TheoreticalLengthZ, 
            Member = source.Member?.Id,
        };
    }

    /// <inheritdoc />
    public Entities.ConnectedMember ToDomain(ConnectedMemberDto_v2 source, IDtoRestoreContext context)
    {
        // ForcesFaceMember and Member are not set here, so until WireReferences runs they keep
        // whatever the entity's initializers give them.
        return new Entities.ConnectedMember
        {
            Id = source.Id, 
            IsContinuous = source.IsContinuous, 
            IsBearing = source.IsBearing, 
            OrderInTopology = source.OrderInTopology, 
            ModelType = source.ModelType, 
            ForcesIn = source.ForcesIn, 
            ForcesPosition = source.ForcesPosition, 
            ForcesPositionBegin = source.ForcesPositionBegin, 
            ForcesPositionPerSide = source.ForcesPositionPerSide, 
            AnalysisForcesPosition = source.AnalysisForcesPosition, 
            AnalysisForcesPositionBegin = source.AnalysisForcesPositionBegin, 
            TheoreticalLengthY = source.TheoreticalLengthY, 
            TheoreticalLengthZ = source.TheoreticalLengthZ,
        };
    }

    /// <inheritdoc />
    public void WireReferences(Entities.ConnectedMember entity, ConnectedMemberDto_v2 source)
    {
        // A null id means no reference was captured, so the property is left untouched.
        if (source.ForcesFaceMember is { } forcesFaceMemberId)
        {
            // The face member is itself a connected member, so the expected type is
            // ConnectedMember, not Member.
            entity.SetReferenceById("ForcesFaceMember", forcesFaceMemberId, typeof(Entities.ConnectedMember));
        }

        if (source.Member is { } memberId)
        {
            entity.SetReferenceById("Member", memberId, typeof(Entities.Member));
        }
    }
}
