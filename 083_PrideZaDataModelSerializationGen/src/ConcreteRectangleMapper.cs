/*
 * Saves and restores a solid concrete rectangle through its version-1 transfer object, identified
 * by "concrete-rectangle" and version 1. Only Id, Width and Height cross in either direction, and
 * each is copied straight across with no conversion. The context arguments are unused, and
 * WireReferences has nothing to link afterwards.
 */
#nullable disable
using System;
using PrideZa.DataModel.CrossSections.Shapes.Concrete;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete;

namespace PrideZa.DataModel.Serialization.Generated
{
    /// <summary>
    /// Mapper for <see cref="ConcreteRectangle"/> entity.
    /// </summary>
    internal sealed class ConcreteRectangleMapper : IEntityDtoMapper<ConcreteRectangle, ConcreteRectangleDto_v1>
    {
        /// <inheritdoc />
        public string TypeId => "concrete-rectangle";

        /// <inheritdoc />
        public int Version => 1;

        /// <inheritdoc />
        public Type DomainType => typeof(ConcreteRectangle);

        /// <inheritdoc />
        public Type DtoType => typeof(ConcreteRectangleDto_v1);

        /// <inheritdoc />
        public ConcreteRectangleDto_v1 ToDto(ConcreteRectangle source, IDtoCaptureContext context)
        {
            // A new transfer object is made on every call, so capturing the same rectangle twice
            // yields two separate objects holding equal values.
            return new ConcreteRectangleDto_v1
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height
            };
        }

        /// <inheritdoc />
        public ConcreteRectangle ToDomain(ConcreteRectangleDto_v1 source, IDtoRestoreContext context)
        {
            // Id comes from the stored data rather than being assigned anew, so the rebuilt
            // rectangle keeps the identity it had when it was saved.
            return new ConcreteRectangle
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height
            };
        }

        /// <inheritdoc />
        public void WireReferences(ConcreteRectangle entity, ConcreteRectangleDto_v1 source)
        {
        }
    }
}
