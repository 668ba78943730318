using PrideZa.DataModel.Geometric.Entities;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Dto.Geometric.Entities;
using System;

namespace PrideZa.DataModel.Serialization.Generated;

/// <summary>Generated value-object mapper for MemberPosition 'member-position' (Serialization_1). Do not edit by hand.</summary>
internal sealed class MemberPositionMapper : IValueDtoMapper<MemberPosition, MemberPositionDto_v1>
{
    public string TypeId => "member-position";
    public int Version => 1;
    public Type ValueType => typeof(MemberPosition);
    public Type DtoType => typeof(MemberPositionDto_v1);

    public MemberPositionDto_v1 ToDto(MemberPosition source, IDtoCaptureContext context)
    {
        return new MemberPositionDto_v1
        {
            InsertionPoint = source.InsertionPoint,
            EccentricityReference = source.EccentricityReference,
            BeginEccentricity = context.ToValueDto(source.BeginEccentricity),
            EndEccentricity = context.ToValueDto(source.EndEccentricity),
        };
    }

    public MemberPosition ToDomain(MemberPositionDto_v1 source, IDtoRestoreContext context)
    {
        var value = new MemberPosition
        {
            InsertionPoint = source.InsertionPoint,
            EccentricityReference = source.EccentricityReference,
            BeginEccentricity = DtoRead.Value<PrideZa.DataModel.Common.Geometry3D.Vector3D>(context, source.BeginEccentricity, "member-position", "BeginEccentricity"),
            EndEccentricity = DtoRead.Value<PrideZa.DataModel.Common.Geometry3D.Vector3D>(context, source.EndEccentricity, "member-position", "EndEccentricity"),
        };
        return value;
    }
}
