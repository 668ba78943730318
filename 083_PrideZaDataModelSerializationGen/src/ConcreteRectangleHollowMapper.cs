/*
 * Moves a hollow concrete rectangle between the domain model and its version-1 transfer object,
 * under the key "concrete-rectangle-hollow". The outer Width and Height travel together with four
 * separate wall thicknesses, one per side, so a wall of a different thickness on any side survives
 * a save and reload. Both directions are plain property copies that ignore their context argument.
 * WireReferences is empty because no copied value refers to another entity.
 */
#nullable disable
using System;
using PrideZa.DataModel.CrossSections.Shapes.Concrete;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete;

namespace PrideZa.DataModel.Serialization.Generated
{
    /// <summary>
    /// Mapper for <see cref="ConcreteRectangleHollow"/> entity.
    /// </summary>
    internal sealed class ConcreteRectangleHollowMapper : IEntityDtoMapper<ConcreteRectangleHollow, ConcreteRectangleHollowDto_v1>
    {
        /// <inheritdoc />
        public string TypeId => "concrete-rectangle-hollow";

        /// <inheritdoc />
        public int Version => 1;

        /// <inheritdoc />
        public Type DomainType => typeof(ConcreteRectangleHollow);

        /// <inheritdoc />
        public Type DtoType => typeof(ConcreteRectangleHollowDto_v1);

        /// <inheritdoc />
        public ConcreteRectangleHollowDto_v1 ToDto(ConcreteRectangleHollow source, IDtoCaptureContext context)
        {
            // Each side's thickness goes to its own field, so swapping ThicknessLeft and
            // ThicknessRight here would mirror the opening on reload and raise no error.
            return new ConcreteRectangleHollowDto_v1
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height,
                ThicknessLeft = source.ThicknessLeft,
                ThicknessRight = source.ThicknessRight,
                ThicknessTop = source.ThicknessTop,
                ThicknessBottom = source.ThicknessBottom
            };
        }

        /// <inheritdoc />
        public ConcreteRectangleHollow ToDomain(ConcreteRectangleHollowDto_v1 source, IDtoRestoreContext context)
        {
            // The thicknesses are set without being compared with the outer size, so stored data
            // where ThicknessLeft plus ThicknessRight exceeds Width is rebuilt as given.
            return new ConcreteRectangleHollow
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height,
                ThicknessLeft = source.ThicknessLeft,
                ThicknessRight = source.ThicknessRight,
                ThicknessTop = source.ThicknessTop,
                ThicknessBottom = source.ThicknessBottom
            };
        }

        /// <inheritdoc />
        public void WireReferences(ConcreteRectangleHollow entity, ConcreteRectangleHollowDto_v1 source)
        {
        }
    }
}
