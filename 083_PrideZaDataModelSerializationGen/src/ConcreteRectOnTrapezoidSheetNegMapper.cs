/*
 * Converts the ConcreteRectOnTrapezoidSheetNeg shape to and from its version-1 transfer object
 * under the key "concrete-rect-on-trapezoid-sheet-neg". It carries the same seven values as
 * ConcreteRectOnTrapezoidSheetMapper, so in stored data the two shapes are told apart only by
 * their distinct type key and DTO type. The context arguments go unused, and WireReferences does
 * nothing.
 */
#nullable disable
using System;
using PrideZa.DataModel.CrossSections.Shapes.Concrete;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete;

namespace PrideZa.DataModel.Serialization.Generated
{
    /// <summary>
    /// Mapper for <see cref="ConcreteRectOnTrapezoidSheetNeg"/> entity.
    /// </summary>
    internal sealed class ConcreteRectOnTrapezoidSheetNegMapper : IEntityDtoMapper<ConcreteRectOnTrapezoidSheetNeg, ConcreteRectOnTrapezoidSheetNegDto_v1>
    {
        /// <inheritdoc />
        public string TypeId => "concrete-rect-on-trapezoid-sheet-neg";

        /// <inheritdoc />
        public int Version => 1;

        /// <inheritdoc />
        public Type DomainType => typeof(ConcreteRectOnTrapezoidSheetNeg);

        /// <inheritdoc />
        public Type DtoType => typeof(ConcreteRectOnTrapezoidSheetNegDto_v1);

        /// <inheritdoc />
        public ConcreteRectOnTrapezoidSheetNegDto_v1 ToDto(ConcreteRectOnTrapezoidSheetNeg source, IDtoCaptureContext context)
        {
            // No sign change or flip is applied here: the values are written exactly as the shape
            // holds them, just as they are for the other sheet shape.
            return new ConcreteRectOnTrapezoidSheetNegDto_v1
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
        public ConcreteRectOnTrapezoidSheetNeg ToDomain(ConcreteRectOnTrapezoidSheetNegDto_v1 source, IDtoRestoreContext context)
        {
            // A fresh ConcreteRectOnTrapezoidSheetNeg is built on each call from the stored
            // values; a null source throws NullReferenceException when source.Id is read, so no
            // object is returned.
            return new ConcreteRectOnTrapezoidSheetNeg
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
        public void WireReferences(ConcreteRectOnTrapezoidSheetNeg entity, ConcreteRectOnTrapezoidSheetNegDto_v1 source)
        {
        }
    }
}
