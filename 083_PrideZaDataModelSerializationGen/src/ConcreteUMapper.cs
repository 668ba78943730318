/*
 * Converts a ConcreteU shape to and from its version-1 DTO by copying the Id, the overall Width
 * and Height, and three thicknesses named Bottom, Left and Right. Left and right are stored
 * separately, so an asymmetric section such as LeftThickness 150 with RightThickness 200 keeps
 * both values through a round trip. Neither conversion uses its context, and WireReferences does
 * nothing.
 */
using System;
using PrideZa.DataModel;
using PrideZa.DataModel.CrossSections.Shapes.Concrete;
using PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete;

namespace PrideZa.DataModel.Serialization.Generated
{
    internal sealed class ConcreteUMapper : IEntityDtoMapper<PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteU, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteUDto_v1>
    {
        public string TypeId
        {
            get
            {
                // Returned unchanged on every read, and no member of this class computes or varies
                // it.
                return "concrete-u";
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
                return typeof(PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteU);
            }
        }

        public Type DtoType
        {
            get
            {
                return typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteUDto_v1);
            }
        }

        /// <summary>
        /// Performs no checks, so a thickness larger than Width or Height is copied through
        /// unchanged.
        /// </summary>
        public PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteUDto_v1 ToDto(PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteU source, IDtoCaptureContext context)
        {
            return new PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteUDto_v1
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height,
                BottomThickness = source.BottomThickness,
                LeftThickness = source.LeftThickness,
                RightThickness = source.RightThickness
            };
        }

        public PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteU ToDomain(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteUDto_v1 source, IDtoRestoreContext context)
        {
            // Uses an object initializer, so the domain type needs an accessible parameterless
            // constructor and settable properties for these six members.
            return new PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteU
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height,
                BottomThickness = source.BottomThickness,
                LeftThickness = source.LeftThickness,
                RightThickness = source.RightThickness
            };
        }

        /// <summary>
        /// Accepts the restored entity and its DTO but reads neither.
        /// </summary>
        public void WireReferences(PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteU entity, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteUDto_v1 source)
        {
            // No references on this entity
        }
    }
}
