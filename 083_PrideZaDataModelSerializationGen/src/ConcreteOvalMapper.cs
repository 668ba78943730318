#nullable disable
using System;
using PrideZa.DataModel.CrossSections.Shapes.Concrete;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete;

namespace PrideZa.DataModel.Serialization.Generated
{
    /// <summary>
    /// Mapper for <see cref="ConcreteOval"/> entity.
    /// </summary>
    internal sealed class ConcreteOvalMapper : IEntityDtoMapper<ConcreteOval, ConcreteOvalDto_v1>
    {
        /// <inheritdoc />
        public string TypeId => "concrete-oval";

        /// <inheritdoc />
        public int Version => 1;

        /// <inheritdoc />
        public Type DomainType => typeof(ConcreteOval);

        /// <inheritdoc />
        public Type DtoType => typeof(ConcreteOvalDto_v1);

        /// <inheritdoc />
        public ConcreteOvalDto_v1 ToDto(ConcreteOval source, IDtoCaptureContext context)
        {
            return new ConcreteOvalDto_v1
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height
            };
        }

        /// <inheritdoc />
        public ConcreteOval ToDomain(ConcreteOvalDto_v1 source, IDtoRestoreContext context)
        {
            // A null source throws NullReferenceException when source.Id is read, and stored
            // values are set on the oval exactly as they were saved.
            return new ConcreteOval
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height
            };
        }

        /// <inheritdoc />
        public void WireReferences(ConcreteOval entity, ConcreteOvalDto_v1 source)
        {
        }
    }
}
