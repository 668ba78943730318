#nullable enable
using PrideZa.DataModel;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Source.Physical.Entities;
using PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities;
using DtoFormatException = PrideZa.DataModel.Serialization.DtoFormatException;

namespace PrideZa.DataModel.Serialization.Generated;

/// <summary>
/// Generator-emitted entity mapper;
/// do not edit.
/// </summary>
internal sealed class MemberMapper : IEntityDtoMapper<Member, MemberDto_v1>
{
    public string TypeId => "source-member";

    public int Version => 1;

    public Type DomainType => typeof(Member);

    public Type DtoType => typeof(MemberDto_v1);

    public MemberDto_v1 ToDto(Member source, IDtoCaptureContext context)
    {
        return new MemberDto_v1
        {
            Id = source.Id,
            SourceIdToken = source.SourceIdToken,
            SourceId = source.SourceId,
            // in Member:
            ConnectedMemberType = source.ConnectedMemberType,
            Name = source.Name,
            MirrorY = source.MirrorY,
            RotationLcs = source.RotationLcs,
            MemberSegments = source.MemberSegments.Select(static i => i.Id).ToList(),
        };
    }

    public Member ToDomain(MemberDto_v1 source, IDtoRestoreContext context)
    {
        var memberSegments = EntityList<MemberSegment>.Empty;
        if (source.MemberSegments is { } dtoMemberSegments)
        {
            foreach (var memberSegmentsId in dtoMemberSegments)
            {
                memberSegments = memberSegments.AddReference(memberSegmentsId, typeof(MemberSegment));
            }
        }
        var entity = new Member
        {
            Id = source.Id,
            SourceIdToken = source.SourceIdToken,
            SourceId = source.SourceId,
            // in Member:
            ConnectedMemberType = source.ConnectedMemberType,
            Name = source.Name ?? throw new DtoFormatException("'source-member' is missing the required member 'Name'."),
            MirrorY = source.MirrorY,
            RotationLcs = source.RotationLcs,
            MemberSegments = memberSegments,
        };
        return entity;
    }

    public void WireReferences(Member entity, MemberDto_v1 source)
    {
    }
}
