/*
 * Converts a GeneralColdFormed shape to and from its version-1 DTO, copying Id, Thickness and
 * Radius directly but routing the Centerline through the context. On the way out,
 * context.ToValueDto turns the centerline into a value DTO. On the way back, DtoRead.Value
 * rebuilds a PolyLine2D from that DTO using the restore context. WireReferences stays empty.
 */
using System;
using PrideZa.DataModel;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes;

namespace PrideZa.DataModel.Serialization.Generated
{
    internal sealed class GeneralColdFormedMapper : IEntityDtoMapper<PrideZa.DataModel.CrossSections.Shapes.GeneralColdFormed, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.GeneralColdFormedDto_v1>
    {
        public string TypeId
        {
            get
            {
                return "general-cold-formed";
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
                return typeof(PrideZa.DataModel.CrossSections.Shapes.GeneralColdFormed);
            }
        }

        public Type DtoType
        {
            get
            {
                return typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.GeneralColdFormedDto_v1);
            }
        }

        public PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.GeneralColdFormedDto_v1 ToDto(PrideZa.DataModel.CrossSections.Shapes.GeneralColdFormed source, IDtoCaptureContext context)
        {
            return new PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.GeneralColdFormedDto_v1
            {
                Id = source.Id,
                Centerline = context.ToValueDto(source.Centerline),
                Thickness = source.Thickness,
                Radius = source.Radius
            };
        }

        public PrideZa.DataModel.CrossSections.Shapes.GeneralColdFormed ToDomain(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.GeneralColdFormedDto_v1 source, IDtoRestoreContext context)
        {
            return new PrideZa.DataModel.CrossSections.Shapes.GeneralColdFormed
            {
                Id = source.Id,
                Centerline = DtoRead.Value<PrideZa.DataModel.Common.Geometry2D.PolyLine2D>(context, source.Centerline, "general-cold-formed", "Centerline"),
                Thickness = source.Thickness,
                Radius = source.Radius
            };
        }

        public void WireReferences(PrideZa.DataModel.CrossSections.Shapes.GeneralColdFormed entity, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.GeneralColdFormedDto_v1 source)
        {
            // No references on this entity
        }
    }
}
