/*
 * Converts a ConcreteTrapezoid to and from its version-1 DTO, carrying only the Id, TopWidth,
 * BottomWidth and Height. Both directions are plain property copies that neither read their
 * context nor check values. A trapezoid with TopWidth 200, BottomWidth 400 and Height 600
 * therefore comes back with those same numbers. WireReferences has no effect.
 */
using System;
using PrideZa.DataModel;
using PrideZa.DataModel.CrossSections.Shapes.Concrete;
using PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete;

namespace PrideZa.DataModel.Serialization.Generated
{
    internal sealed class ConcreteTrapezoidMapper : IEntityDtoMapper<PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteTrapezoid, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteTrapezoidDto_v1>
    {
        public string TypeId
        {
            get
            {
                return "concrete-trapezoid";
            }
        }

        public int Version
        {
            get
            {
                return 1;
            }
        }

        public Type DomainType
        {
            get
            {
                // DomainType and DtoType return typeof of the same two types named in the generic
                // arguments, so they must be changed together with the class declaration.
                return typeof(PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteTrapezoid);
            }
        }

        public Type DtoType
        {
            get
            {
                return typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteTrapezoidDto_v1);
            }
        }

        /// <summary>
        /// Does no validation, so a zero or negative Height, or a TopWidth larger than BottomWidth,
        /// is copied through as is.
        /// </summary>
        public PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteTrapezoidDto_v1 ToDto(PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteTrapezoid source, IDtoCaptureContext context)
        {
            return new PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteTrapezoidDto_v1
            {
                Id = source.Id,
                TopWidth = source.TopWidth,
                BottomWidth = source.BottomWidth,
                Height = source.Height
            };
        }

        /// <summary>
        /// Creates a fresh ConcreteTrapezoid on each call rather than updating an existing one, so
        /// every DTO yields its own instance.
        /// </summary>
        public PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteTrapezoid ToDomain(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteTrapezoidDto_v1 source, IDtoRestoreContext context)
        {
            return new PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteTrapezoid
            {
                Id = source.Id,
                TopWidth = source.TopWidth,
                BottomWidth = source.BottomWidth,
                Height = source.Height
            };
        }

        public void WireReferences(PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteTrapezoid entity, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteTrapezoidDto_v1 source)
        {
            // No references on this entity
        }
    }
}
