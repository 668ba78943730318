using PrideZa.DataModel.Collections;
using PrideZa.DataModel.CrossSections;
using PrideZa.DataModel.Common.Entities;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Dto;
using PrideZa.DataModel.Serialization.Dto.CrossSections;

namespace PrideZa.DataModel.Serialization.Generated;

internal sealed class MultiComponentCrossSectionMapper : IEntityDtoMapper<MultiComponentCrossSection, MultiComponentCrossSectionDto_v1>
{
    public string TypeId => "multi-component-cross-section";

    public int Version => 1;

    public Type DomainType => typeof(MultiComponentCrossSection);

    public Type DtoType => typeof(MultiComponentCrossSectionDto_v1);

    public MultiComponentCrossSectionDto_v1 ToDto(MultiComponentCrossSection source, IDtoCaptureContext context) => new MultiComponentCrossSectionDto_v1
    {
        Id = source.Id,
        Parts = [.. source.Parts.Select(entry => entry.Id)],
        StressPoints = [.. source.StressPoints.Select(value => context.ToValueDto(value))],
        EnforcedCharacteristics = source.EnforcedCharacteristics?.Id,
        LibraryReference = source.LibraryReference is null ? null : context.ToValueDto(source.LibraryReference),
        UserName = source.UserName,
        CrossSectionRotation = source.CrossSectionRotation,
        Origin = source.Origin,
    };

    public MultiComponentCrossSection ToDomain(MultiComponentCrossSectionDto_v1 source, IDtoRestoreContext context)
    {
        // Starts empty, so a record whose Parts list is null restores a section with no parts
        // instead of failing.
        EntityList<CrossSectionPart> parts = EntityList<CrossSectionPart>.Empty;
        if (source.Parts is { } recParts)
            foreach (Guid id in recParts)
                parts = parts.AddReference(id, typeof(CrossSectionPart));
        List<CrossSectionStressPoint> stressPoints = [];
        // A null StressPoints list also gives an empty list. The index i is passed with each
        // element.
        if (source.StressPoints is { } recStressPoints)
            for (int i = 0; i < recStressPoints.Count; i++)
                stressPoints.Add(DtoRead.Element<CrossSectionStressPoint>(context, recStressPoints[i], "multi-component-cross-section", "StressPoints", i));
        return new MultiComponentCrossSection
        {
            Id = source.Id,
            Parts = parts,
            StressPoints = stressPoints,
            LibraryReference = DtoRead.ValueOrNull<LibraryReference>(context, source.LibraryReference, "multi-component-cross-section", "LibraryReference"),
            UserName = source.UserName,
            CrossSectionRotation = source.CrossSectionRotation,
            Origin = source.Origin,
        };
    }

    public void WireReferences(MultiComponentCrossSection entity, MultiComponentCrossSectionDto_v1 source)
    {
        if (source.EnforcedCharacteristics is { } recEnforcedCharacteristics)
            EntityRestore.SetReferenceById(entity, "EnforcedCharacteristics", recEnforcedCharacteristics, typeof(CrossSectionCharacteristics));
    }
}
