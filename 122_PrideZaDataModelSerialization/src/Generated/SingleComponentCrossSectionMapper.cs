using PrideZa.DataModel.CrossSections;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.Common.Entities;
using PrideZa.DataModel.Materials;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Dto;
using PrideZa.DataModel.Serialization.Dto.CrossSections;

namespace PrideZa.DataModel.Serialization.Generated;

/// <summary>
/// Generic over the v2 record, so TypeId, Version and DtoType must all name v2 to match the current
/// registration.
/// </summary>
internal sealed class SingleComponentCrossSectionMapper : IEntityDtoMapper<SingleComponentCrossSection, SingleComponentCrossSectionDto_v2>
{
    public string TypeId => "single-component-cross-section";

    public int Version => 2;

    public Type DomainType => typeof(SingleComponentCrossSection);

    public Type DtoType => typeof(SingleComponentCrossSectionDto_v2);

    public SingleComponentCrossSectionDto_v2 ToDto(SingleComponentCrossSection source, IDtoCaptureContext context) => new SingleComponentCrossSectionDto_v2
    {
        Id = source.Id,
        Shape = source.Shape?.Id,
        Material = source.Material?.Id,
        EnforcedCharacteristics = source.EnforcedCharacteristics?.Id,
        LibraryReference = source.LibraryReference is null ? null : context.ToValueDto(source.LibraryReference),
        UserName = source.UserName,
        CrossSectionRotation = source.CrossSectionRotation,
        Origin = source.Origin,
        DefaultNameLengthScale = source.DefaultNameLengthScale,
    };

    public SingleComponentCrossSection ToDomain(SingleComponentCrossSectionDto_v2 source, IDtoRestoreContext context) => new SingleComponentCrossSection
    {
        Id = source.Id,
        Shape = null,
        Material = null,
        LibraryReference = DtoRead.ValueOrNull<LibraryReference>(context, source.LibraryReference, "single-component-cross-section", "LibraryReference"),
        UserName = source.UserName,
        CrossSectionRotation = source.CrossSectionRotation,
        Origin = source.Origin,
        DefaultNameLengthScale = source.DefaultNameLengthScale,
    };

    /// <summary>
    /// Each of the three Guids is optional. Only those present are resolved, and the typeof
    /// argument is the type the referenced entity is expected to have.
    /// </summary>
    public void WireReferences(SingleComponentCrossSection entity, SingleComponentCrossSectionDto_v2 source)
    {
        if (source.Shape is { } recShape)
            EntityRestore.SetReferenceById(entity, "Shape", recShape, typeof(Shape));
        if (source.Material is { } recMaterial)
            EntityRestore.SetReferenceById(entity, "Material", recMaterial, typeof(MaterialBase));
        if (source.EnforcedCharacteristics is { } recEnforcedCharacteristics)
            EntityRestore.SetReferenceById(entity, "EnforcedCharacteristics", recEnforcedCharacteristics, typeof(CrossSectionCharacteristics));
    }
}
