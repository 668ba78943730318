/*
 * Converts the ConcreteTInverted section to and from its version-1 transfer object under the key
 * "concrete-t-inverted". It carries the same Id, Width, Height, FlangeWidth and WebWidth as
 * ConcreteTMapper, so in stored data the inverted and upright T shapes are told apart only by
 * their type key and DTO type. The context goes unused, and WireReferences does nothing.
 */
#nullable disable
using System;
using PrideZa.DataModel.CrossSections.Shapes.Concrete;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete;

namespace PrideZa.DataModel.Serialization.Generated
{
    /// <summary>
    /// Mapper for <see cref="ConcreteTInverted"/> entity.
    /// </summary>
    internal sealed class ConcreteTInvertedMapper : IEntityDtoMapper<ConcreteTInverted, ConcreteTInvertedDto_v1>
    {
        /// <inheritdoc />
        public string TypeId => "concrete-t-inverted";

        /// <inheritdoc />
        public int Version => 1;

        /// <inheritdoc />
        public Type DomainType => typeof(ConcreteTInverted);

        /// <inheritdoc />
        public Type DtoType => typeof(ConcreteTInvertedDto_v1);

        /// <inheritdoc />
        public ConcreteTInvertedDto_v1 ToDto(ConcreteTInverted source, IDtoCaptureContext context)
        {
            // No dimension is flipped or reordered for the inverted shape; each value is written
            // exactly as the shape holds it.
            return new ConcreteTInvertedDto_v1
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height,
                FlangeWidth = source.FlangeWidth,
                WebWidth = source.WebWidth
            };
        }

        /// <inheritdoc />
        public ConcreteTInverted ToDomain(ConcreteTInvertedDto_v1 source, IDtoRestoreContext context)
        {
            // A null source throws NullReferenceException when source.Id is read; otherwise a new
            // ConcreteTInverted receives the stored values unchanged.
            return new ConcreteTInverted
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height,
                FlangeWidth = source.FlangeWidth,
                WebWidth = source.WebWidth
            };
        }

        /// <inheritdoc />
        public void WireReferences(ConcreteTInverted entity, ConcreteTInvertedDto_v1 source)
        {
        }
    }
}
