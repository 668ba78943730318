using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Serialization.Generated;

internal sealed class WeldMapper : IEntityDtoMapper<
        Weld,
        WeldDto_v2
    >
{
    public string TypeId => "weld";
    public int Version => 2;
    public Type DomainType => typeof(Weld);
    public Type DtoType => typeof(WeldDto_v2);

    public WeldDto_v2 ToDto(
        Weld source,
        IDtoCaptureContext context
    )
    {
        // Material is kept as its Id, or null when the weld has none.
        var dto = new WeldDto_v2
        {
            Id = source.Id,
            SourceId = source.SourceId,
            OriginalModelId = source.OriginalModelId,
            Name = source.Name,
            Thickness = source.Thickness,
            Material = source.Material?.Id,
            Start = context.ToValueDto(source.Start),
            End = context.ToValueDto(source.End),
        };
        // Connected parts are stored by Id in list order; two parts give a two-element Guid list.
        var ConnectedParts = new List<global::System.Guid>();
        foreach (var item in source.ConnectedParts)
        {
            ConnectedParts.Add(item.Id);
        }
        dto.ConnectedParts = ConnectedParts;
        dto.WeldType = source.WeldType;
        // Each line goes through the context's value conversion, so the record's list has one
        // ValueDto per domain line, in the same order.
        var Lines = new List<ValueDto>();
        foreach (var item in source.Lines)
        {
            Lines.Add(context.ToValueDto(item));
        }
        dto.Lines = Lines;
        dto.EdgePartIndex = source.EdgePartIndex;
        dto.SourceTypeName = source.SourceTypeName;
        // Intermittent is optional: null in the domain stays null in the record.
        dto.Intermittent = source.Intermittent == null ? null : context.ToValueDto(source.Intermittent);
        return dto;
    }

    public Weld ToDomain(
        WeldDto_v2 source,
        IDtoRestoreContext context
    )
    {
        // Starts from the empty list and reassigns after each AddReference, so each id in the
        // record adds one reference in order. A null id list gives an empty collection instead of
        // failing.
        var ConnectedParts = EntityList<global::PrideZa.DataModel.Entity>.Empty;
        if (source.ConnectedParts != null)
        {
            foreach (var __refId in source.ConnectedParts)
            {
                // Only the id and the expected base type Entity are recorded here; no entity
                // object is looked up in this mapper.
                ConnectedParts = ConnectedParts.AddReference(__refId, typeof(global::PrideZa.DataModel.Entity));
            }
        }
        // A null Lines list restores as an empty list.
        var Lines = new List<WeldLine>();
        if (source.Lines != null)
        {
            for (var __i = 0; __i < source.Lines.Count; __i++)
            {
                // The element index is passed with the owner and member names, so a faulty line is
                // reported with its position, e.g. index 2 for the third line.
                Lines.Add(DtoRead.Element<WeldLine>(context, source.Lines[__i], "weld", "Lines", __i));
            }
        }
        // A missing Name throws DtoFormatException, while Start and End are read as required
        // values and Intermittent through ValueOrNull, which allows null.
        return new Weld
        {
            Id = source.Id,
            SourceId = source.SourceId,
            OriginalModelId = source.OriginalModelId,
            Name = source.Name ?? throw new DtoFormatException("'weld' is missing the required member 'Name'."),
            Thickness = source.Thickness,
            Start = DtoRead.Value<global::PrideZa.DataModel.Common.Geometry3D.Point3D>(context, source.Start, "weld", "Start"),
            End = DtoRead.Value<global::PrideZa.DataModel.Common.Geometry3D.Point3D>(context, source.End, "weld", "End"),
            ConnectedParts = ConnectedParts,
            WeldType = source.WeldType,
            Lines = Lines,
            EdgePartIndex = source.EdgePartIndex,
            SourceTypeName = source.SourceTypeName,
            Intermittent = DtoRead.ValueOrNull<global::PrideZa.DataModel.Source.Physical.Entities.WeldIntermittent>(context, source.Intermittent, "weld", "Intermittent"),
        };
    }

    public void WireReferences(
        Weld entity,
        WeldDto_v2 source
    )
    {
        if (source.Material is { } __Material)
        {
            // Sets the reference through EntityRestore by member name and id, with MaterialBase as
            // the expected type.
            EntityRestore.SetReferenceById(entity, "Material", __Material, typeof(MaterialBase));
        }
    }
}
