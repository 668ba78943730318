using PrideZa.DataModel;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.CrossSections;
using PrideZa.DataModel.Geometric.Entities;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Dto.Geometric.Entities;
using System;

namespace PrideZa.DataModel.Serialization.Generated;

/// <summary>Generated entity mapper for MemberSegment 'geometric-member-segment' (Serialization_1). Do not edit by hand.</summary>
internal sealed class MemberSegmentMapper : IEntityDtoMapper<MemberSegment, MemberSegmentDto_v1>
{
    public string TypeId => "geometric-member-segment";
    public int Version => 1;
    public Type DomainType => typeof(MemberSegment);
    public Type DtoType => typeof(MemberSegmentDto_v1);

    public MemberSegmentDto_v1 ToDto(MemberSegment source, IDtoCaptureContext context)
    {
        return new MemberSegmentDto_v1
        {
            Id = source.Id,
            BeginCss = source.BeginCss?.Id,
            BeginEccentricity = context.ToValueDto(source.BeginEccentricity),
            EndCss = source.EndCss?.Id,
            EndEccentricity = context.ToValueDto(source.EndEccentricity),
            EccentricityReference = source.EccentricityReference,
            InsertionPoint = source.InsertionPoint,
            ReferenceLine = context.ToValueDto(source.ReferenceLine),
            Lcs = context.ToValueDto(source.Lcs),
        };
    }

    public MemberSegment ToDomain(MemberSegmentDto_v1 source, IDtoRestoreContext context)
    {
        var entity = new MemberSegment
        {
            Id = source.Id,
            BeginEccentricity = DtoRead.Value<Vector3D>(context, source.BeginEccentricity, "geometric-member-segment", "BeginEccentricity"),
            EndEccentricity = DtoRead.Value<Vector3D>(context, source.EndEccentricity, "geometric-member-segment", "EndEccentricity"),
            EccentricityReference = source.EccentricityReference,
            InsertionPoint = source.InsertionPoint,
            ReferenceLine = DtoRead.Value<Segment3D>(context, source.ReferenceLine, "geometric-member-segment", "ReferenceLine"),
            Lcs = DtoRead.Value<LocalCoordinateSystem>(context, source.Lcs, "geometric-member-segment", "Lcs"),
        };
        return entity;
    }

    public void WireReferences(MemberSegment entity, MemberSegmentDto_v1 source)
    {
        if (source.BeginCss is { } id_BeginCss) { EntityRestore.SetReferenceById(entity, "BeginCss", id_BeginCss, typeof(CrossSection)); }
        if (source.EndCss is { } id_EndCss) { EntityRestore.SetReferenceById(entity, "EndCss", id_EndCss, typeof(CrossSection)); }
    }
}
