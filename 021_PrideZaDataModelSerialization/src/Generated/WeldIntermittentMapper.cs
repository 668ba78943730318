/*
 * Converts a WeldIntermittent value to and from its version 1 record by copying pattern, length
 * and pitch one to one. Neither direction uses the context, and each call builds a new object.
 */
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Serialization.Generated;

internal sealed class WeldIntermittentMapper : IValueDtoMapper<
        WeldIntermittent,
        WeldIntermittentDto_v1
    >
{
    public string TypeId => "source-weld-intermittent";
    public int Version => 1;
    public Type ValueType => typeof(WeldIntermittent);
    public Type DtoType => typeof(WeldIntermittentDto_v1);

    public WeldIntermittentDto_v1 ToDto(
        WeldIntermittent source,
        IDtoCaptureContext context
    )
    {
        return new WeldIntermittentDto_v1
        {
            Pattern = source.Pattern,
            Length = source.Length,
            Pitch = source.Pitch,
        };
    }

    /// <summary>
    /// Mirrors ToDto exactly, so a value taken through ToDto and back keeps the same Pattern,
    /// Length and Pitch.
    /// </summary>
    public WeldIntermittent ToDomain(
        WeldIntermittentDto_v1 source,
        IDtoRestoreContext context
    )
    {
        return new WeldIntermittent
        {
            Pattern = source.Pattern,
            Length = source.Length,
            Pitch = source.Pitch,
        };
    }
}
