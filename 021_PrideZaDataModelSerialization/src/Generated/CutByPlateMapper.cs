#nullable enable
using PrideZa.DataModel;
using PrideZa.DataModel.Source.Physical.Entities;
using PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities;
using DtoFormatException = PrideZa.DataModel.Serialization.DtoFormatException;

namespace PrideZa.DataModel.Serialization.Generated;

/// <summary>
/// Generator-emitted entity mapper;
/// do not edit.
/// </summary>
internal sealed class CutByPlateMapper : IEntityDtoMapper<CutByPlate, CutByPlateDto_v1>
{
    public string TypeId => "cut-by-plate";

    public int Version => 1;

    public Type DomainType => typeof(CutByPlate);

    public Type DtoType => typeof(CutByPlateDto_v1);

    public CutByPlateDto_v1 ToDto(CutByPlate source, IDtoCaptureContext context)
    {
        return new CutByPlateDto_v1
        {
            Id = source.Id,
            Weld = (source.Weld?.Id),
            FlangeWeld = (source.FlangeWeld?.Id),
            Method = source.Method,
            Orientation = source.Orientation,
            // in Source.Physical.SourceComponent:
            SourceId = source.SourceId,
            OriginalModelId = source.OriginalModelId,
            // in CutBase:
            Name = source.Name,
            ModifiedObject = (source.ModifiedObject?.Id),
            CuttingObject = (source.CuttingObject?.Id),
            Direction = source.Direction,
            Offset = source.Offset,
            ExtendBeforeCut = source.ExtendBeforeCut,
        };
    }

    public CutByPlate ToDomain(CutByPlateDto_v1 source, IDtoRestoreContext context)
    {
        var entity = new CutByPlate
        {
            Id = source.Id,
            CuttingObject = null!,
            Method = source.Method,
            Orientation = source.Orientation,
            // in Source.Physical.SourceComponent:
            SourceId = source.SourceId,
            OriginalModelId = source.OriginalModelId,
            // in CutBase:
            Name = source.Name ?? throw new DtoFormatException("'cut-by-plate' is missing the required member 'Name'."),
            Direction = source.Direction,
            Offset = source.Offset,
            ExtendBeforeCut = source.ExtendBeforeCut,
        };
        return entity;
    }

    public void WireReferences(CutByPlate entity, CutByPlateDto_v1 source)
    {
        if (source.Weld is { } tgtWeld)
        {
            entity.SetReferenceById("Weld", tgtWeld, typeof(Source.Physical.Entities.Weld));
        }
        if (source.FlangeWeld is { } tgtFlangeWeld)
        {
            entity.SetReferenceById("FlangeWeld", tgtFlangeWeld, typeof(Source.Physical.Entities.Weld));
        }
        // in CutBase:
        if (source.ModifiedObject is { } tgtModifiedObject)
        {
            entity.SetReferenceById("ModifiedObject", tgtModifiedObject, typeof(Entity));
        }
        if (source.CuttingObject is { } tgtCuttingObject)
        {
            entity.SetReferenceById("CuttingObject", tgtCuttingObject, typeof(Entity));
        }
    }
}
