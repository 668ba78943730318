/*
 * Maps the concrete S section to and from its version-1 transfer object under the key
 * "concrete-s". Unlike the rectangular shapes, it carries no single Width. The section is
 * described instead by Height, separate TopWidth and BottomWidth, a WebWidth, and top and bottom
 * thicknesses. Both directions copy these values one to one, ignore the context, and need no
 * reference wiring afterwards.
 */
#nullable disable
using System;
using PrideZa.DataModel.CrossSections.Shapes.Concrete;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete;

namespace PrideZa.DataModel.Serialization.Generated
{
    /// <summary>
    /// Mapper for <see cref="ConcreteS"/> entity.
    /// </summary>
    internal sealed class ConcreteSMapper : IEntityDtoMapper<ConcreteS, ConcreteSDto_v1>
    {
        /// <inheritdoc />
        public string TypeId => "concrete-s";

        /// <inheritdoc />
        public int Version => 1;

        /// <inheritdoc />
        public Type DomainType => typeof(ConcreteS);

        /// <inheritdoc />
        public Type DtoType => typeof(ConcreteSDto_v1);

        /// <inheritdoc />
        public ConcreteSDto_v1 ToDto(ConcreteS source, IDtoCaptureContext context)
        {
            // Top and bottom stay in separate fields, so a section with TopWidth 400 and
            // BottomWidth 300 is written with both values intact.
            return new ConcreteSDto_v1
            {
                Id = source.Id,
                Height = source.Height,
                TopWidth = source.TopWidth,
                BottomWidth = source.BottomWidth,
                WebWidth = source.WebWidth,
                ThicknessTop = source.ThicknessTop,
                ThicknessBottom = source.ThicknessBottom
            };
        }

        /// <inheritdoc />
        public ConcreteS ToDomain(ConcreteSDto_v1 source, IDtoRestoreContext context)
        {
            // The section is rebuilt with no check that WebWidth fits within TopWidth or
            // BottomWidth; every value is taken as it was stored.
            return new ConcreteS
            {
                Id = source.Id,
                Height = source.Height,
                TopWidth = source.TopWidth,
                BottomWidth = source.BottomWidth,
                WebWidth = source.WebWidth,
                ThicknessTop = source.ThicknessTop,
                ThicknessBottom = source.ThicknessBottom
            };
        }

        /// <inheritdoc />
        public void WireReferences(ConcreteS entity, ConcreteSDto_v1 source)
        {
        }
    }
}
