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
internal sealed class CutByWorkPlaneMapper : IEntityDtoMapper<CutByWorkPlane, CutByWorkPlaneDto_v1>
{
    public string TypeId => "cut-by-work-plane";

    public int Version => 1;

    public Type DomainType => typeof(CutByWorkPlane);

    public Type DtoType => typeof(CutByWorkPlaneDto_v1);

    public CutByWorkPlaneDto_v1 ToDto(CutByWorkPlane source, IDtoCaptureContext context)
    {
        return new CutByWorkPlaneDto_v1
        {
            Id = source.Id,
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

    public CutByWorkPlane ToDomain(CutByWorkPlaneDto_v1 source, IDtoRestoreContext context)
    {
        var entity = new CutByWorkPlane
        {
            Id = source.Id,
            CuttingObject = null!,
            // in Source.Physical.SourceComponent:
            SourceId = source.SourceId,
            OriginalModelId = source.OriginalModelId,
            // in CutBase:
            Name = source.Name ?? throw new DtoFormatException("'cut-by-work-plane' is missing the required member 'Name'."),
            Direction = source.Direction,
            Offset = source.Offset,
            ExtendBeforeCut = source.ExtendBeforeCut,
        };
        return entity;
    }

    public void WireReferences(CutByWorkPlane entity, CutByWorkPlaneDto_v1 source)
    {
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
