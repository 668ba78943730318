/*
 * Converts the plain concrete T section to and from its version-1 transfer object, keyed
 * "concrete-t". Only Id, Width, Height, FlangeWidth and WebWidth are carried, with no haunch
 * values. Both methods copy these values straight across and ignore the context, and
 * WireReferences is empty because no copied value points at another entity.
 */
#nullable disable
using System;
using PrideZa.DataModel.CrossSections.Shapes.Concrete;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete;

namespace PrideZa.DataModel.Serialization.Generated
{
    /// <summary>
    /// Mapper for <see cref="ConcreteT"/> entity.
    /// </summary>
    internal sealed class ConcreteTMapper : IEntityDtoMapper<ConcreteT, ConcreteTDto_v1>
    {
        /// <inheritdoc />
        public string TypeId => "concrete-t";

        /// <inheritdoc />
        public int Version => 1;

        /// <inheritdoc />
        public Type DomainType => typeof(ConcreteT);

        /// <inheritdoc />
        public Type DtoType => typeof(ConcreteTDto_v1);

        /// <inheritdoc />
        public ConcreteTDto_v1 ToDto(ConcreteT source, IDtoCaptureContext context)
        {
            // A new transfer object is created for each call, holding the five values exactly as
            // the shape has them.
            return new ConcreteTDto_v1
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height,
                FlangeWidth = source.FlangeWidth,
                WebWidth = source.WebWidth
            };
        }

        /// <inheritdoc />
        public ConcreteT ToDomain(ConcreteTDto_v1 source, IDtoRestoreContext context)
        {
            // The stored Id is kept rather than replaced, and no check is made that WebWidth does
            // not exceed FlangeWidth.
            return new ConcreteT
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height,
                FlangeWidth = source.FlangeWidth,
                WebWidth = source.WebWidth
            };
        }

        /// <inheritdoc />
        public void WireReferences(ConcreteT entity, ConcreteTDto_v1 source)
        {
        }
    }
}
