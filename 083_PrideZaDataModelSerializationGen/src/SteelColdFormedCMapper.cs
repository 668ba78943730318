/*
 * Converts a SteelColdFormedC shape to and from its version-1 DTO by copying Id, Width, Height,
 * Thickness, Radius, Lip and MirrorZ. The copies are direct in both directions and ignore their
 * contexts, so MirrorZ and every dimension keep their exact values through a round trip.
 * WireReferences is empty, and the four metadata properties return constants.
 */
using System;
using PrideZa.DataModel;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes;

namespace PrideZa.DataModel.Serialization.Generated
{
    internal sealed class SteelColdFormedCMapper : IEntityDtoMapper<PrideZa.DataModel.CrossSections.Shapes.SteelColdFormedC, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelColdFormedCDto_v1>
    {
        public string TypeId
        {
            get
            {
                // Differs from the cp and double-c literals only by its suffix.
                return "steel-cold-formed-c";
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
                return typeof(PrideZa.DataModel.CrossSections.Shapes.SteelColdFormedC);
            }
        }

        public Type DtoType
        {
            get
            {
                return typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelColdFormedCDto_v1);
            }
        }

        public PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelColdFormedCDto_v1 ToDto(PrideZa.DataModel.CrossSections.Shapes.SteelColdFormedC source, IDtoCaptureContext context)
        {
            // MirrorZ travels alongside the dimensions. For instance, Width 60, Height 150, Lip 20
            // and the MirrorZ value on the shape reappear identically on the DTO.
            return new PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelColdFormedCDto_v1
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height,
                Thickness = source.Thickness,
                Radius = source.Radius,
                Lip = source.Lip,
                MirrorZ = source.MirrorZ
            };
        }

        public PrideZa.DataModel.CrossSections.Shapes.SteelColdFormedC ToDomain(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelColdFormedCDto_v1 source, IDtoRestoreContext context)
        {
            // Writes back the same seven members that ToDto reads, so removing one from either
            // list silently drops it in a round trip.
            return new PrideZa.DataModel.CrossSections.Shapes.SteelColdFormedC
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height,
                Thickness = source.Thickness,
                Radius = source.Radius,
                Lip = source.Lip,
                MirrorZ = source.MirrorZ
            };
        }

        public void WireReferences(PrideZa.DataModel.CrossSections.Shapes.SteelColdFormedC entity, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelColdFormedCDto_v1 source)
        {
            // No references on this entity
        }
    }
}
