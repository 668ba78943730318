/*
 * Converts a WeldLine value to and from its version 1 record. Start and end points go through the
 * context's value conversion in both directions. The optional side normal is converted only when
 * present, so null stays null either way.
 */
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Serialization.Generated;

internal sealed class WeldLineMapper : IValueDtoMapper<
        WeldLine,
        WeldLineDto_v1
    >
{
    public string TypeId => "source-weld-line";
    public int Version => 1;
    public Type ValueType => typeof(WeldLine);
    public Type DtoType => typeof(WeldLineDto_v1);

    public WeldLineDto_v1 ToDto(
        WeldLine source,
        IDtoCaptureContext context
    )
    {
        return new WeldLineDto_v1
        {
            Start = context.ToValueDto(source.Start),
            End = context.ToValueDto(source.End),
            SideNormal = source.SideNormal == null ? null : context.ToValueDto(source.SideNormal),
        };
    }

    public WeldLine ToDomain(
        WeldLineDto_v1 source,
        IDtoRestoreContext context
    )
    {
        // Start and End are read with DtoRead.Value, passing the owner type id and member name.
        // SideNormal is read only when the record has one; a missing normal restores as null
        // instead of going through the reader.
        return new WeldLine
        {
            Start = DtoRead.Value<global::PrideZa.DataModel.Common.Geometry3D.Point3D>(context, source.Start, "source-weld-line", "Start"),
            End = DtoRead.Value<global::PrideZa.DataModel.Common.Geometry3D.Point3D>(context, source.End, "source-weld-line", "End"),
            SideNormal = source.SideNormal == null ? null : DtoRead.Value<global::PrideZa.DataModel.Common.Geometry3D.Vector3D>(context, source.SideNormal, "source-weld-line", "SideNormal"),
        };
    }
}
