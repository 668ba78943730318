/*
 * Lists the mappers that pair the PrideZa.DataModel.Source.CrossSections domain types, including
 * those in its Shapes and SteelWelded namespaces, with their version-1 DTOs. EntityMappers builds
 * fourteen new MemberwiseEntityMapper instances on each call. ValueMappers builds an empty array,
 * and no value type is paired here.
 */
using PrideZa.DataModel.Serialization.Dto.Source.CrossSections;
using PrideZa.DataModel.Serialization.Dto.Source.CrossSections.Shapes;
using PrideZa.DataModel.Serialization.Dto.Source.CrossSections.Shapes.SteelWelded;
using PrideZa.DataModel.Source.CrossSections;
using PrideZa.DataModel.Source.CrossSections.Shapes;
using PrideZa.DataModel.Source.CrossSections.Shapes.SteelWelded;

using PrideZa.DataModel.Serialization.Dto.Memberwise;

namespace PrideZa.DataModel.Serialization.Dto.Memberwise;

/// <summary>The DTOs of the PrideZa.DataModel.Source.CrossSections types, each mapped member by member; one version each.</summary>
internal static class SourceCrossSectionsDtos
{
    /// <summary>
    /// Entries run alphabetically by domain type name across the three namespaces. Each DTO name is
    /// the domain type name plus Dto_v1, for example SteelWeldedI with SteelWeldedIDto_v1.
    /// </summary>
    internal static IReadOnlyList<IEntityDtoMapper> EntityMappers() => new IEntityDtoMapper[]
    {
        new MemberwiseEntityMapper<CrossSectionComponent, CrossSectionComponentDto_v1>(),
        new MemberwiseEntityMapper<CssComponent, CssComponentDto_v1>(),
        new MemberwiseEntityMapper<GcssComponent, GcssComponentDto_v1>(),
        new MemberwiseEntityMapper<PreferredByNameShape, PreferredByNameShapeDto_v1>(),
        new MemberwiseEntityMapper<SingleMaterialCrossSection, SingleMaterialCrossSectionDto_v1>(),
        new MemberwiseEntityMapper<SteelWeldedAsymI, SteelWeldedAsymIDto_v1>(),
        new MemberwiseEntityMapper<SteelWeldedBoxDelta, SteelWeldedBoxDeltaDto_v1>(),
        new MemberwiseEntityMapper<SteelWeldedBoxFlange, SteelWeldedBoxFlangeDto_v1>(),
        new MemberwiseEntityMapper<SteelWeldedBoxTriangle, SteelWeldedBoxTriangleDto_v1>(),
        new MemberwiseEntityMapper<SteelWeldedBoxWeb, SteelWeldedBoxWebDto_v1>(),
        new MemberwiseEntityMapper<SteelWeldedI, SteelWeldedIDto_v1>(),
        new MemberwiseEntityMapper<SteelWeldedT, SteelWeldedTDto_v1>(),
        new MemberwiseEntityMapper<UniqueNameShape, UniqueNameShapeDto_v1>(),
        new MemberwiseEntityMapper<UniqueNameSteelRolledDoubleI, UniqueNameSteelRolledDoubleIDto_v1>(),
    };

    /// <summary>
    /// Returns an empty array, not null, so a caller can loop over it with no null check.
    /// </summary>
    internal static IReadOnlyList<IValueDtoMapper> ValueMappers() => new IValueDtoMapper[]
    {
    };
}
