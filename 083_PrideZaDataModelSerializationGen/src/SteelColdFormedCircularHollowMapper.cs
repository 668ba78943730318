/*
 * Maps a SteelColdFormedCircularHollow shape to its version-1 DTO and back using just three
 * values: Id, Diameter and Thickness. Both conversions copy these directly, take no data from
 * their contexts and perform no checks, so a Thickness of half the Diameter or more is carried
 * through untouched. WireReferences does nothing.
 */
using System;
using PrideZa.DataModel;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes;

namespace PrideZa.DataModel.Serialization.Generated
{
    internal sealed class SteelColdFormedCircularHollowMapper : IEntityDtoMapper<PrideZa.DataModel.CrossSections.Shapes.SteelColdFormedCircularHollow, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelColdFormedCircularHollowDto_v1>
    {
        public string TypeId
        {
            get
            {
                // A fixed literal returned on every call, and nothing in the class derives it.
                return "steel-cold-formed-circular-hollow";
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
                // Kept equal to the first generic argument of the interface.
                return typeof(PrideZa.DataModel.CrossSections.Shapes.SteelColdFormedCircularHollow);
            }
        }

        public Type DtoType
        {
            get
            {
                return typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelColdFormedCircularHollowDto_v1);
            }
        }

        public PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelColdFormedCircularHollowDto_v1 ToDto(PrideZa.DataModel.CrossSections.Shapes.SteelColdFormedCircularHollow source, IDtoCaptureContext context)
        {
            // Makes three copies only, so Diameter 200 with Thickness 5 on the shape gives exactly
            // Diameter 200 and Thickness 5 on the DTO.
            return new PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelColdFormedCircularHollowDto_v1
            {
                Id = source.Id,
                Diameter = source.Diameter,
                Thickness = source.Thickness
            };
        }

        public PrideZa.DataModel.CrossSections.Shapes.SteelColdFormedCircularHollow ToDomain(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelColdFormedCircularHollowDto_v1 source, IDtoRestoreContext context)
        {
            // Constructs a new shape through its parameterless constructor and sets the three
            // members in the initializer.
            return new PrideZa.DataModel.CrossSections.Shapes.SteelColdFormedCircularHollow
            {
                Id = source.Id,
                Diameter = source.Diameter,
                Thickness = source.Thickness
            };
        }

        /// <summary>
        /// Receives both arguments and ignores them.
        /// </summary>
        public void WireReferences(PrideZa.DataModel.CrossSections.Shapes.SteelColdFormedCircularHollow entity, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelColdFormedCircularHollowDto_v1 source)
        {
            // No references on this entity
        }
    }
}
