/*
 * Translates a ConcreteTrev1 shape into its version-1 DTO and back by copying six values: Id,
 * Width, Height, FlangeWidth, WebWidth and FlangeHaunch. Unlike the TT1 mapper, it carries
 * FlangeHaunch but no WebHaunch or WebSpacing. The contexts are accepted but unused, and
 * WireReferences has no body, so each conversion is a self-contained copy.
 */
using System;
using PrideZa.DataModel;
using PrideZa.DataModel.CrossSections.Shapes.Concrete;
using PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete;

namespace PrideZa.DataModel.Serialization.Generated
{
    internal sealed class ConcreteTrev1Mapper : IEntityDtoMapper<PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteTrev1, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteTrev1Dto_v1>
    {
        public string TypeId
        {
            get
            {
                // A fixed literal returned on each read, differing from the Trev2 mapper's only in
                // its last character.
                return "concrete-trev1";
            }
        }

        public int Version
        {
            get
            {
                // Constant 1 for this mapping, independent of the data being converted.
                return 1;
            }
        }

        public Type DomainType
        {
            get
            {
                return typeof(PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteTrev1);
            }
        }

        public Type DtoType
        {
            get
            {
                return typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteTrev1Dto_v1);
            }
        }

        /// <summary>
        /// Never reads the context argument and builds the DTO solely from the six source
        /// properties.
        /// </summary>
        public PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteTrev1Dto_v1 ToDto(PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteTrev1 source, IDtoCaptureContext context)
        {
            return new PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteTrev1Dto_v1
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height,
                FlangeWidth = source.FlangeWidth,
                WebWidth = source.WebWidth,
                FlangeHaunch = source.FlangeHaunch
            };
        }

        public PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteTrev1 ToDomain(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteTrev1Dto_v1 source, IDtoRestoreContext context)
        {
            // Mirrors ToDto property for property, so the six values restored here are exactly
            // those ToDto wrote. For example, FlangeHaunch 50 in gives FlangeHaunch 50 out.
            return new PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteTrev1
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height,
                FlangeWidth = source.FlangeWidth,
                WebWidth = source.WebWidth,
                FlangeHaunch = source.FlangeHaunch
            };
        }

        public void WireReferences(PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteTrev1 entity, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteTrev1Dto_v1 source)
        {
            // No references on this entity
        }
    }
}
