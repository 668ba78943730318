/*
 * Converts a concrete rectangle resting on trapezoidal sheeting to its version-1 transfer object
 * and back, under the key "concrete-rect-on-trapezoid-sheet". Besides the rectangle's Width and
 * Height, the four sheet measures SheetHeight, SheetWidthA, SheetWidthB and SheetWidthBTotal are
 * carried unchanged. Neither direction reads its context, and WireReferences does nothing because
 * no copied value refers to another entity.
 */
#nullable disable
using System;
using PrideZa.DataModel.CrossSections.Shapes.Concrete;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete;

namespace PrideZa.DataModel.Serialization.Generated
{
    /// <summary>
    /// Mapper for <see cref="ConcreteRectOnTrapezoidSheet"/> entity.
    /// </summary>
    internal sealed class ConcreteRectOnTrapezoidSheetMapper : IEntityDtoMapper<ConcreteRectOnTrapezoidSheet, ConcreteRectOnTrapezoidSheetDto_v1>
    {
        /// <inheritdoc />
        public string TypeId => "concrete-rect-on-trapezoid-sheet";

        /// <inheritdoc />
        public int Version => 1;

        /// <inheritdoc />
        public Type DomainType => typeof(ConcreteRectOnTrapezoidSheet);

        /// <inheritdoc />
        public Type DtoType => typeof(ConcreteRectOnTrapezoidSheetDto_v1);

        /// <inheritdoc />
        public ConcreteRectOnTrapezoidSheetDto_v1 ToDto(ConcreteRectOnTrapezoidSheet source, IDtoCaptureContext context)
        {
            // SheetWidthBTotal is saved as its own value and is not recomputed from SheetWidthA or
            // SheetWidthB, so whatever the shape holds is exactly what gets written.
            return new ConcreteRectOnTrapezoidSheetDto_v1
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height,
                SheetHeight = source.SheetHeight,
                SheetWidthA = source.SheetWidthA,
                SheetWidthB = source.SheetWidthB,
                SheetWidthBTotal = source.SheetWidthBTotal
            };
        }

        /// <inheritdoc />
        public ConcreteRectOnTrapezoidSheet ToDomain(ConcreteRectOnTrapezoidSheetDto_v1 source, IDtoRestoreContext context)
        {
            // The fields set here match ToDto one for one; a property present in only one of the
            // two initializers would either be saved and dropped on load, or be loaded with its
            // default value.
            return new ConcreteRectOnTrapezoidSheet
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height,
                SheetHeight = source.SheetHeight,
                SheetWidthA = source.SheetWidthA,
                SheetWidthB = source.SheetWidthB,
                SheetWidthBTotal = source.SheetWidthBTotal
            };
        }

        /// <inheritdoc />
        public void WireReferences(ConcreteRectOnTrapezoidSheet entity, ConcreteRectOnTrapezoidSheetDto_v1 source)
        {
        }
    }
}
