/*
 * Maps a ConcreteTT shape to its version-1 DTO and back, copying the Id plus Width, Height,
 * FlangeWidth, WebWidth and WebSpacing unchanged. The four metadata properties return constants,
 * and neither conversion uses its context. WireReferences leaves both arguments untouched, so a
 * round trip yields the same six values.
 */
using System;
using PrideZa.DataModel;
using PrideZa.DataModel.CrossSections.Shapes.Concrete;
using PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete;

namespace PrideZa.DataModel.Serialization.Generated
{
    internal sealed class ConcreteTTMapper : IEntityDtoMapper<PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteTT, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteTTDto_v1>
    {
        public string TypeId
        {
            get
            {
                // A constant literal that differs from the TT1 mapper's only by its suffix.
                return "concrete-tt";
            }
        }

        public int Version
        {
            get
            {
                // Always 1, paired with the _v1 DTO type that DtoType returns.
                return 1;
            }
        }

        public Type DomainType
        {
            get
            {
                return typeof(PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteTT);
            }
        }

        public Type DtoType
        {
            get
            {
                return typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteTTDto_v1);
            }
        }

        /// <summary>
        /// Makes six one-to-one copies. For example, Width 2400 and WebSpacing 1200 on the shape
        /// become Width 2400 and WebSpacing 1200 on the DTO, with no scaling or rounding.
        /// </summary>
        public PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteTTDto_v1 ToDto(PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteTT source, IDtoCaptureContext context)
        {
            return new PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteTTDto_v1
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height,
                FlangeWidth = source.FlangeWidth,
                WebWidth = source.WebWidth,
                WebSpacing = source.WebSpacing
            };
        }

        /// <summary>
        /// Must assign the same six properties that ToDto writes, because a property added to only
        /// one side is lost in a round trip.
        /// </summary>
        public PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteTT ToDomain(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteTTDto_v1 source, IDtoRestoreContext context)
        {
            return new PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteTT
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height,
                FlangeWidth = source.FlangeWidth,
                WebWidth = source.WebWidth,
                WebSpacing = source.WebSpacing
            };
        }

        public void WireReferences(PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteTT entity, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteTTDto_v1 source)
        {
            // No references on this entity
        }
    }
}
