/*
 * Converts the ConcreteTChamfer1 section to and from its version-1 transfer object under the key
 * "concrete-t-chamfer1". It carries both a FlangeHaunch and a WebHaunch together with the overall
 * Width, Height, FlangeWidth and WebWidth, so it combines the haunch values that ConcreteT1Mapper
 * and ConcreteT2Mapper carry separately. The context is unused in both directions, and
 * WireReferences does nothing.
 */
#nullable disable
using System;
using PrideZa.DataModel.CrossSections.Shapes.Concrete;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete;

namespace PrideZa.DataModel.Serialization.Generated
{
    /// <summary>
    /// Mapper for <see cref="ConcreteTChamfer1"/> entity.
    /// </summary>
    internal sealed class ConcreteTChamfer1Mapper : IEntityDtoMapper<ConcreteTChamfer1, ConcreteTChamfer1Dto_v1>
    {
        /// <inheritdoc />
        public string TypeId => "concrete-t-chamfer1";

        /// <inheritdoc />
        public int Version => 1;

        /// <inheritdoc />
        public Type DomainType => typeof(ConcreteTChamfer1);

        /// <inheritdoc />
        public Type DtoType => typeof(ConcreteTChamfer1Dto_v1);

        /// <inheritdoc />
        public ConcreteTChamfer1Dto_v1 ToDto(ConcreteTChamfer1 source, IDtoCaptureContext context)
        {
            // Both haunches are written as independent values, so a shape with FlangeHaunch 50 and
            // WebHaunch 0 is stored as exactly those two numbers.
            return new ConcreteTChamfer1Dto_v1
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height,
                FlangeWidth = source.FlangeWidth,
                WebWidth = source.WebWidth,
                FlangeHaunch = source.FlangeHaunch,
                WebHaunch = source.WebHaunch
            };
        }

        /// <inheritdoc />
        public ConcreteTChamfer1 ToDomain(ConcreteTChamfer1Dto_v1 source, IDtoRestoreContext context)
        {
            // Each property is taken from the field of the same name in the transfer object;
            // renaming a field on either side breaks this mapping for both saving and loading.
            return new ConcreteTChamfer1
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height,
                FlangeWidth = source.FlangeWidth,
                WebWidth = source.WebWidth,
                FlangeHaunch = source.FlangeHaunch,
                WebHaunch = source.WebHaunch
            };
        }

        /// <inheritdoc />
        public void WireReferences(ConcreteTChamfer1 entity, ConcreteTChamfer1Dto_v1 source)
        {
        }
    }
}
