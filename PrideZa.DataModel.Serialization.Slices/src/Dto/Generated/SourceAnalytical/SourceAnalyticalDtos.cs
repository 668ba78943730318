/*
 * Lists the mappers that pair each PrideZa.DataModel.Source.Analytical domain type with its
 * version-1 DTO: EntityMappers covers fifteen entity types, and ValueMappers covers the one value
 * type, InternalForces. Each call builds a new array of new mapper instances, so callers never
 * share a list. A DTO class not listed here gets no mapper from this class.
 */
using PrideZa.DataModel.Serialization.Dto.Source.Analytical;
using PrideZa.DataModel.Serialization.Dto.Source.Analytical.Entities;
using PrideZa.DataModel.Source.Analytical;
using PrideZa.DataModel.Source.Analytical.Entities;

using PrideZa.DataModel.Serialization.Dto.Memberwise;

namespace PrideZa.DataModel.Serialization.Dto.Memberwise;

/// <summary>The DTOs of the PrideZa.DataModel.Source.Analytical types, each mapped member by member; one version each.</summary>
internal static class SourceAnalyticalDtos
{
    /// <summary>
    /// Entries follow the domain type names in alphabetical order. Each pairs a domain type with
    /// the DTO named after it plus Dto_v1, for example Span with SpanDto_v1.
    /// </summary>
    internal static IReadOnlyList<IEntityDtoMapper> EntityMappers() => new IEntityDtoMapper[]
    {
        new MemberwiseEntityMapper<ArcElement, ArcElementDto_v1>(),
        new MemberwiseEntityMapper<Element2D, Element2DDto_v1>(),
        new MemberwiseEntityMapper<LineElement, LineElementDto_v1>(),
        new MemberwiseEntityMapper<LoadCase, LoadCaseDto_v1>(),
        new MemberwiseEntityMapper<LoadCombiItem, LoadCombiItemDto_v1>(),
        new MemberwiseEntityMapper<LoadCombination, LoadCombinationDto_v1>(),
        new MemberwiseEntityMapper<LoadGroup, LoadGroupDto_v1>(),
        new MemberwiseEntityMapper<LoadInPoint, LoadInPointDto_v1>(),
        new MemberwiseEntityMapper<LoadOnSurface, LoadOnSurfaceDto_v1>(),
        new MemberwiseEntityMapper<Member1D, Member1DDto_v1>(),
        new MemberwiseEntityMapper<Member2D, Member2DDto_v1>(),
        new MemberwiseEntityMapper<ResultsOnElement, ResultsOnElementDto_v1>(),
        new MemberwiseEntityMapper<SourceModelAnalytical, SourceModelAnalyticalDto_v1>(),
        new MemberwiseEntityMapper<Span, SpanDto_v1>(),
        new MemberwiseEntityMapper<Taper, TaperDto_v1>(),
    };

    internal static IReadOnlyList<IValueDtoMapper> ValueMappers() => new IValueDtoMapper[]
    {
        new MemberwiseValueMapper<InternalForces, InternalForcesDto_v1>(),
    };
}
