/*
 * Converts a SteelColdFormedCp shape to and from its version-1 DTO, copying nine values: Id,
 * Width, Height, Thickness, Radius, Lip, Lip2, Lip2Angle and MirrorZ. It extends the C mapper's
 * field set with Lip2 and Lip2Angle. Both conversions are direct copies that ignore the context,
 * and WireReferences is empty.
 */
using System;
using PrideZa.DataModel;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes;

namespace PrideZa.DataModel.Serialization.Generated
{
    /// <summary>
    /// Binds this mapper to the SteelColdFormedCp domain type and the SteelColdFormedCpDto_v1 DTO
    /// through its generic arguments.
    /// </summary>
    internal sealed class SteelColdFormedCpMapper : IEntityDtoMapper<PrideZa.DataModel.CrossSections.Shapes.SteelColdFormedCp, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelColdFormedCpDto_v1>
    {
        public string TypeId
        {
            get
            {
                return "steel-cold-formed-cp";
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
                return typeof(PrideZa.DataModel.CrossSections.Shapes.SteelColdFormedCp);
            }
        }

        public Type DtoType
        {
            get
            {
                return typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelColdFormedCpDto_v1);
            }
        }

        public PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelColdFormedCpDto_v1 ToDto(PrideZa.DataModel.CrossSections.Shapes.SteelColdFormedCp source, IDtoCaptureContext context)
        {
            // Copies Lip2Angle as a raw value with no unit conversion, so the DTO holds the angle
            // in whatever unit the shape stores.
            return new PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelColdFormedCpDto_v1
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height,
                Thickness = source.Thickness,
                Radius = source.Radius,
                Lip = source.Lip,
                Lip2 = source.Lip2,
                Lip2Angle = source.Lip2Angle,
                MirrorZ = source.MirrorZ
            };
        }

        public PrideZa.DataModel.CrossSections.Shapes.SteelColdFormedCp ToDomain(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelColdFormedCpDto_v1 source, IDtoRestoreContext context)
        {
            // Must list the same nine members as ToDto. Lip2 and Lip2Angle are the easiest to
            // miss, since they are the only ones absent from the C mapper.
            return new PrideZa.DataModel.CrossSections.Shapes.SteelColdFormedCp
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height,
                Thickness = source.Thickness,
                Radius = source.Radius,
                Lip = source.Lip,
                Lip2 = source.Lip2,
                Lip2Angle = source.Lip2Angle,
                MirrorZ = source.MirrorZ
            };
        }

        /// <summary>
        /// Takes the entity and its DTO and changes neither.
        /// </summary>
        public void WireReferences(PrideZa.DataModel.CrossSections.Shapes.SteelColdFormedCp entity, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelColdFormedCpDto_v1 source)
        {
            // No references on this entity
        }
    }
}
