using PrideZa.DataModel.CrossSections;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.Materials;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Dto;
using PrideZa.DataModel.Serialization.Dto.CrossSections;

namespace PrideZa.DataModel.Serialization.Generated;

internal sealed class CrossSectionPartMapper : IEntityDtoMapper<CrossSectionPart, CrossSectionPartDto_v1>
{
    public string TypeId => "cross-section-part";

    public int Version => 1;

    public Type DomainType => typeof(CrossSectionPart);

    public Type DtoType => typeof(CrossSectionPartDto_v1);

    public CrossSectionPartDto_v1 ToDto(CrossSectionPart source, IDtoCaptureContext context) => new CrossSectionPartDto_v1
    {
        Id = source.Id,
        PartId = source.PartId,
        Name = source.Name,
        Shape = source.Shape?.Id,
        Material = source.Material?.Id,
        InsertPointID = source.InsertPointID,
        OffsetY = source.OffsetY,
        OffsetZ = source.OffsetZ,
        Rotation = source.Rotation,
        InsertionPointRotation = source.InsertionPointRotation,
        MirrorY = source.MirrorY,
        MirrorZ = source.MirrorZ,
        MeshSize = source.MeshSize,
        CustomMeshSize = source.CustomMeshSize,
        ZeroPointID = source.ZeroPointID,
        PrevComponentID = source.PrevComponentID,
        NextComponentID = source.NextComponentID,
        RelatedComponentID = source.RelatedComponentID,
    };

    public CrossSectionPart ToDomain(CrossSectionPartDto_v1 source, IDtoRestoreContext context) => new CrossSectionPart
    {
        Id = source.Id,
        PartId = source.PartId,
        Name = source.Name ?? throw new DtoFormatException("'cross-section-part' is missing the required member 'Name'."),
        Shape = null,
        Material = null,
        InsertPointID = source.InsertPointID,
        OffsetY = source.OffsetY,
        OffsetZ = source.OffsetZ,
        Rotation = source.Rotation,
        InsertionPointRotation = source.InsertionPointRotation,
        MirrorY = source.MirrorY,
        MirrorZ = source.MirrorZ,
        MeshSize = source.MeshSize,
        CustomMeshSize = source.CustomMeshSize,
        ZeroPointID = source.ZeroPointID,
        PrevComponentID = source.PrevComponentID,
        NextComponentID = source.NextComponentID,
        RelatedComponentID = source.RelatedComponentID,
    };

    public void WireReferences(CrossSectionPart entity, CrossSectionPartDto_v1 source)
    {
        // A null Guid means the part had no Shape, so the member stays null. The typeof argument
        // gives the expected entity type for the lookup.
        if (source.Shape is { } recShape)
            EntityRestore.SetReferenceById(entity, "Shape", recShape, typeof(Shape));
        // Same pattern as Shape, with MaterialBase passed as the expected type.
        if (source.Material is { } recMaterial)
            EntityRestore.SetReferenceById(entity, "Material", recMaterial, typeof(MaterialBase));
    }
}
