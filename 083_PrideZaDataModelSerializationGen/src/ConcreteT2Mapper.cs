/*
 * Converts the ConcreteT2 section to and from its version-1 transfer object, keyed "concrete-t2".
 * It has the same Width, Height, WebWidth and FlangeWidth as ConcreteT1Mapper but carries a
 * WebHaunch where that mapper carries a FlangeHaunch. Both directions copy values directly, leave
 * the context unused, and need no reference wiring.
 */
#nullable disable
using System;
using PrideZa.DataModel.CrossSections.Shapes.Concrete;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete;

namespace PrideZa.DataModel.Serialization.Generated
{
    /// <summary>
    /// Mapper for <see cref="ConcreteT2"/> entity.
    /// </summary>
    internal sealed class ConcreteT2Mapper : IEntityDtoMapper<ConcreteT2, ConcreteT2Dto_v1>
    {
        /// <inheritdoc />
        public string TypeId => "concrete-t2";

        /// <inheritdoc />
        public int Version => 1;

        /// <inheritdoc />
        public Type DomainType => typeof(ConcreteT2);

        /// <inheritdoc />
        public Type DtoType => typeof(ConcreteT2Dto_v1);

        /// <inheritdoc />
        public ConcreteT2Dto_v1 ToDto(ConcreteT2 source, IDtoCaptureContext context)
        {
            // WebHaunch is the only haunch value written; Id and the four sizes are passed on
            // unchanged.
            return new ConcreteT2Dto_v1
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height,
                WebWidth = source.WebWidth,
                FlangeWidth = source.FlangeWidth,
                WebHaunch = source.WebHaunch
            };
        }

        /// <inheritdoc />
        public ConcreteT2 ToDomain(ConcreteT2Dto_v1 source, IDtoRestoreContext context)
        {
            // Rebuilds a ConcreteT2 from the stored values without validating them, so a WebHaunch
            // of zero or one larger than WebWidth is restored as given.
            return new ConcreteT2
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height,
                WebWidth = source.WebWidth,
                FlangeWidth = source.FlangeWidth,
                WebHaunch = source.WebHaunch
            };
        }

        /// <inheritdoc />
        public void WireReferences(ConcreteT2 entity, ConcreteT2Dto_v1 source)
        {
        }
    }
}
