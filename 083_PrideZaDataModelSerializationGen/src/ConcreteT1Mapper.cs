/*
 * Converts the ConcreteT1 section to and from its version-1 transfer object, keyed "concrete-t1".
 * Alongside the overall Width and Height it carries WebWidth, FlangeWidth and a single
 * FlangeHaunch. ConcreteT2Mapper carries a WebHaunch in that last place instead. Values are copied
 * straight across in both directions, the context is ignored, and WireReferences is empty.
 */
#nullable disable
using System;
using PrideZa.DataModel.CrossSections.Shapes.Concrete;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete;

namespace PrideZa.DataModel.Serialization.Generated
{
    /// <summary>
    /// Mapper for <see cref="ConcreteT1"/> entity.
    /// </summary>
    internal sealed class ConcreteT1Mapper : IEntityDtoMapper<ConcreteT1, ConcreteT1Dto_v1>
    {
        /// <inheritdoc />
        public string TypeId => "concrete-t1";

        /// <inheritdoc />
        public int Version => 1;

        /// <inheritdoc />
        public Type DomainType => typeof(ConcreteT1);

        /// <inheritdoc />
        public Type DtoType => typeof(ConcreteT1Dto_v1);

        /// <inheritdoc />
        public ConcreteT1Dto_v1 ToDto(ConcreteT1 source, IDtoCaptureContext context)
        {
            // Id and all five measures go into a new transfer object and nothing is scaled or
            // rounded, so a Width of 600 is stored as 600.
            return new ConcreteT1Dto_v1
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height,
                WebWidth = source.WebWidth,
                FlangeWidth = source.FlangeWidth,
                FlangeHaunch = source.FlangeHaunch
            };
        }

        /// <inheritdoc />
        public ConcreteT1 ToDomain(ConcreteT1Dto_v1 source, IDtoRestoreContext context)
        {
            // Properties are set by the object initializer after construction, so the stored
            // values replace whatever the parameterless constructor gave these properties.
            return new ConcreteT1
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height,
                WebWidth = source.WebWidth,
                FlangeWidth = source.FlangeWidth,
                FlangeHaunch = source.FlangeHaunch
            };
        }

        /// <inheritdoc />
        public void WireReferences(ConcreteT1 entity, ConcreteT1Dto_v1 source)
        {
        }
    }
}
