using PrideZa.DataModel;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Geometric.Entities;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Dto.Geometric.Entities;
using System;
using System.Collections.Generic;

namespace PrideZa.DataModel.Serialization.Generated;

/// <summary>Generated entity mapper for Member 'geometric-member' (Serialization_1). Do not edit by hand.</summary>
internal sealed class MemberMapper : IEntityDtoMapper<Member, MemberDto_v1>
{
    public string TypeId => "geometric-member";
    public int Version => 1;
    public Type DomainType => typeof(Member);
    public Type DtoType => typeof(MemberDto_v1);

    public MemberDto_v1 ToDto(Member source, IDtoCaptureContext context)
    {
        var dto = new MemberDto_v1();
        dto.Id = source.Id;
        dto.Name = source.Name;
        {
            var __l = new List<Guid>();
            foreach (var __e in source.Segments) { __l.Add(__e.Id); }
            dto.Segments = __l;
        }
        dto.RotationX = source.RotationX;
        dto.MirrorY = source.MirrorY;
        dto.StartNormalization = source.StartNormalization is null ? null : context.ToValueDto(source.StartNormalization);
        dto.EndNormalization = source.EndNormalization is null ? null : context.ToValueDto(source.EndNormalization);
        return dto;
    }

    public Member ToDomain(MemberDto_v1 source, IDtoRestoreContext context)
    {
        EntityList<MemberSegment> segments = EntityList<MemberSegment>.Empty;
        if (source.Segments is not null)
        {
            foreach (var __id in source.Segments) { segments = segments.AddReference(__id, typeof(MemberSegment)); }
        }
        var entity = new Member
        {
            Id = source.Id,
            Name = source.Name ?? throw new DtoFormatException("'geometric-member' is missing the required member 'Name'."),
            Segments = segments,
            RotationX = source.RotationX,
            MirrorY = source.MirrorY,
            StartNormalization = DtoRead.ValueOrNull<MemberEndNormalization>(context, source.StartNormalization, "geometric-member", "StartNormalization"),
            EndNormalization = DtoRead.ValueOrNull<MemberEndNormalization>(context, source.EndNormalization, "geometric-member", "EndNormalization"),
        };
        return entity;
    }

    public void WireReferences(Member entity, MemberDto_v1 source)
    {
    }
}
