/*
 * Collects the registration table and the mapper instances for the cross-section DTOs so the slice
 * can hand them out. Registrations pairs each type key and version with a DTO class and marks one
 * version per key as current. single-component-cross-section has v1 (not current) and v2
 * (current). EntityMappers and ValueMappers return new instances on each call.
 */
using System.Collections.Generic;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Dto.CrossSections;

namespace PrideZa.DataModel.Serialization.Generated
{
    internal static class GeneratedDtos
    {
        /// <summary>
        /// The non-current v1 row lets older records be matched to
        /// SingleComponentCrossSectionDto_v1, which the slice's v1-to-v2 migration then turns into
        /// v2.
        /// </summary>
        internal static IReadOnlyList<DtoTypeRegistration> Registrations() => new DtoTypeRegistration[]
        {
            new DtoTypeRegistration("cross-section-characteristics", 1, typeof(CrossSectionCharacteristicsDto_v1), isCurrent: true),
            new DtoTypeRegistration("single-component-cross-section", 1, typeof(SingleComponentCrossSectionDto_v1), isCurrent: false),
            new DtoTypeRegistration("single-component-cross-section", 2, typeof(SingleComponentCrossSectionDto_v2), isCurrent: true),
            new DtoTypeRegistration("multi-component-cross-section", 1, typeof(MultiComponentCrossSectionDto_v1), isCurrent: true),
            new DtoTypeRegistration("cross-section-part", 1, typeof(CrossSectionPartDto_v1), isCurrent: true),
            new DtoTypeRegistration("cross-section-stress-point", 1, typeof(CrossSectionStressPointDto_v1), isCurrent: true),
        };

        internal static IReadOnlyList<IEntityDtoMapper> EntityMappers() => new IEntityDtoMapper[]
        {
            new CrossSectionCharacteristicsMapper(),
            new SingleComponentCrossSectionMapper(),
            new MultiComponentCrossSectionMapper(),
            new CrossSectionPartMapper(),
        };

        /// <summary>
        /// Only the stress point has a value mapper. The other four types are entities whose links
        /// are wired by Id.
        /// </summary>
        internal static IReadOnlyList<IValueDtoMapper> ValueMappers() => new IValueDtoMapper[]
        {
            new CrossSectionStressPointMapper(),
        };
    }
}
