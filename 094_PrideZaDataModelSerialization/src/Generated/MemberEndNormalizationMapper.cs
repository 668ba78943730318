using PrideZa.DataModel.Geometric.Entities;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Dto.Geometric.Entities;
using System;

namespace PrideZa.DataModel.Serialization.Generated;

/// <summary>Generated value-object mapper for MemberEndNormalization 'member-end-normalization' (Serialization_1). Do not edit by hand.</summary>
internal sealed class MemberEndNormalizationMapper : IValueDtoMapper<MemberEndNormalization, MemberEndNormalizationDto_v3>
{
    public string TypeId => "member-end-normalization";
    public int Version => 3;
    public Type ValueType => typeof(MemberEndNormalization);
    public Type DtoType => typeof(MemberEndNormalizationDto_v3);

    public MemberEndNormalizationDto_v3 ToDto(MemberEndNormalization source, IDtoCaptureContext context)
    {
        return new MemberEndNormalizationDto_v3
        {
            Outcome = source.Outcome,
            Applied = source.Applied,
            Move = source.Move,
            AxisGap = source.AxisGap,
            CounterpartName = source.CounterpartName,
            Limit = source.Limit,
        };
    }

    public MemberEndNormalization ToDomain(MemberEndNormalizationDto_v3 source, IDtoRestoreContext context)
    {
        var value = new MemberEndNormalization
        {
            Outcome = source.Outcome,
            Applied = source.Applied,
            Move = source.Move,
            AxisGap = source.AxisGap,
            CounterpartName = source.CounterpartName ?? string.Empty,
            Limit = source.Limit,
        };
        return value;
    }
}
