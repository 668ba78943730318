/*
 * Maps a ConcreteTrev2 shape to its version-1 DTO and back, copying Id, Width, Height,
 * FlangeWidth, WebWidth and WebHaunch without change. It matches the Trev1 mapper except that it
 * carries WebHaunch where that one carries FlangeHaunch. The metadata properties are constants,
 * the contexts go unused and WireReferences is empty.
 */
using System;
using PrideZa.DataModel;
using PrideZa.DataModel.CrossSections.Shapes.Concrete;
using PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete;

namespace PrideZa.DataModel.Serialization.Generated
{
    /// <summary>
    /// Implements the generic mapper contract for the ConcreteTrev2 and ConcreteTrev2Dto_v1 pair
    /// named in its type arguments.
    /// </summary>
    internal sealed class ConcreteTrev2Mapper : IEntityDtoMapper<PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteTrev2, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteTrev2Dto_v1>
    {
        public string TypeId
        {
            get
            {
                return "concrete-trev2";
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
                return typeof(PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteTrev2);
            }
        }

        public Type DtoType
        {
            get
            {
                return typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteTrev2Dto_v1);
            }
        }

        /// <summary>
        /// Copies six properties, so a null source fails with NullReferenceException on the Id
        /// read.
        /// </summary>
        public PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteTrev2Dto_v1 ToDto(PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteTrev2 source, IDtoCaptureContext context)
        {
            return new PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteTrev2Dto_v1
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height,
                FlangeWidth = source.FlangeWidth,
                WebWidth = source.WebWidth,
                WebHaunch = source.WebHaunch
            };
        }

        public PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteTrev2 ToDomain(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteTrev2Dto_v1 source, IDtoRestoreContext context)
        {
            // Builds a new shape from the DTO. Because both methods list the same six properties,
            // going from shape to DTO and back to shape returns equal values.
            return new PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteTrev2
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height,
                FlangeWidth = source.FlangeWidth,
                WebWidth = source.WebWidth,
                WebHaunch = source.WebHaunch
            };
        }

        public void WireReferences(PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteTrev2 entity, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteTrev2Dto_v1 source)
        {
            // No references on this entity
        }
    }
}
