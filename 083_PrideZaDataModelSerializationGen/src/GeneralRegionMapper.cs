/*
 * Maps a GeneralRegion shape to and from its version-1 DTO, which holds only the Id and a Region.
 * When writing, the capture context's ToValueDto converts the Region. When reading, DtoRead.Value
 * rebuilds it as a Region2D using the restore context.
 */
using System;
using PrideZa.DataModel;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes;

namespace PrideZa.DataModel.Serialization.Generated
{
    internal sealed class GeneralRegionMapper : IEntityDtoMapper<PrideZa.DataModel.CrossSections.Shapes.GeneralRegion, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.GeneralRegionDto_v1>
    {
        public string TypeId
        {
            get
            {
                return "general-region";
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
                return typeof(PrideZa.DataModel.CrossSections.Shapes.GeneralRegion);
            }
        }

        public Type DtoType
        {
            get
            {
                return typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.GeneralRegionDto_v1);
            }
        }

        public PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.GeneralRegionDto_v1 ToDto(PrideZa.DataModel.CrossSections.Shapes.GeneralRegion source, IDtoCaptureContext context)
        {
            return new PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.GeneralRegionDto_v1
            {
                Id = source.Id,
                Region = context.ToValueDto(source.Region)
            };
        }

        public PrideZa.DataModel.CrossSections.Shapes.GeneralRegion ToDomain(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.GeneralRegionDto_v1 source, IDtoRestoreContext context)
        {
            return new PrideZa.DataModel.CrossSections.Shapes.GeneralRegion
            {
                Id = source.Id,
                Region = DtoRead.Value<PrideZa.DataModel.Common.Geometry2D.Region2D>(context, source.Region, "general-region", "Region")
            };
        }

        public void WireReferences(PrideZa.DataModel.CrossSections.Shapes.GeneralRegion entity, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.GeneralRegionDto_v1 source)
        {
            // No references on this entity
        }
    }
}
