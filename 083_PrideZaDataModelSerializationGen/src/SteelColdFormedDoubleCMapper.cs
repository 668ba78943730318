/*
 * Maps a SteelColdFormedDoubleC shape to its version-1 DTO and back, copying Id, Width, Height,
 * Thickness, Radius, Lip and Distance. It carries Distance where the single C mapper carries
 * MirrorZ. No conversion reads its context, no value is checked and WireReferences does nothing,
 * so each conversion is a plain seven-field copy.
 */
using System;
using PrideZa.DataModel;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes;

namespace PrideZa.DataModel.Serialization.Generated
{
    internal sealed class SteelColdFormedDoubleCMapper : IEntityDtoMapper<PrideZa.DataModel.CrossSections.Shapes.SteelColdFormedDoubleC, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelColdFormedDoubleCDto_v1>
    {
        public string TypeId
        {
            get
            {
                // A literal constant that shares the steel-cold-formed prefix with the other steel
                // mappers and ends in its own suffix.
                return "steel-cold-formed-double-c";
            }
        }

        public int Version
        {
            get
            {
                // Constant 1, matching the _v1 suffix of the DTO type.
                return 1;
            }
        }

        public Type DomainType
        {
            get
            {
                return typeof(PrideZa.DataModel.CrossSections.Shapes.SteelColdFormedDoubleC);
            }
        }

        public Type DtoType
        {
            get
            {
                return typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelColdFormedDoubleCDto_v1);
            }
        }

        public PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelColdFormedDoubleCDto_v1 ToDto(PrideZa.DataModel.CrossSections.Shapes.SteelColdFormedDoubleC source, IDtoCaptureContext context)
        {
            // Copies Distance as given, so Distance 0 on the shape, or a negative value, reaches
            // the DTO unchanged.
            return new PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelColdFormedDoubleCDto_v1
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height,
                Thickness = source.Thickness,
                Radius = source.Radius,
                Lip = source.Lip,
                Distance = source.Distance
            };
        }

        public PrideZa.DataModel.CrossSections.Shapes.SteelColdFormedDoubleC ToDomain(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelColdFormedDoubleCDto_v1 source, IDtoRestoreContext context)
        {
            // Builds a fresh DoubleC from the DTO, restoring the same seven members that ToDto
            // wrote.
            return new PrideZa.DataModel.CrossSections.Shapes.SteelColdFormedDoubleC
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height,
                Thickness = source.Thickness,
                Radius = source.Radius,
                Lip = source.Lip,
                Distance = source.Distance
            };
        }

        public void WireReferences(PrideZa.DataModel.CrossSections.Shapes.SteelColdFormedDoubleC entity, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelColdFormedDoubleCDto_v1 source)
        {
            // No references on this entity
        }
    }
}
