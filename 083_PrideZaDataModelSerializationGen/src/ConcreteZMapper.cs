using System;
using PrideZa.DataModel;
using PrideZa.DataModel.CrossSections.Shapes.Concrete;
using PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete;

namespace PrideZa.DataModel.Serialization.Generated
{
    /// <summary>
    /// One of several sealed internal mappers in this namespace, each bound to a single shape type
    /// and its DTO.
    /// </summary>
    internal sealed class ConcreteZMapper : IEntityDtoMapper<PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteZ, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteZDto_v1>
    {
        public string TypeId
        {
            get
            {
                return "concrete-z";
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
                return typeof(PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteZ);
            }
        }

        public Type DtoType
        {
            get
            {
                return typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteZDto_v1);
            }
        }

        public PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteZDto_v1 ToDto(PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteZ source, IDtoCaptureContext context)
        {
            // The initializer assigns each member by name, so the listing order has no effect. For
            // example, ThicknessTop 120 and ThicknessBottom 150 land in the DTO members with the
            // same names.
            return new PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteZDto_v1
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

        public PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteZ ToDomain(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteZDto_v1 source, IDtoRestoreContext context)
        {
            // Returns a new ConcreteZ on each call, copying the same seven values that ToDto
            // reads.
            return new PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteZ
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

        public void WireReferences(PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteZ entity, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteZDto_v1 source)
        {
            // No references on this entity
        }
    }
}
