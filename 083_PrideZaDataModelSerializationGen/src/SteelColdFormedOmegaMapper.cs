/*
 * Converts a SteelColdFormedOmega shape to its version 1 record and back. It copies Id, Width,
 * Height, FlangeWidth, Thickness, Radius and MirrorY directly in both directions. Since no copied
 * value points to another entity, WireReferences is empty.
 */
using System;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.Serialization;
namespace PrideZa.DataModel.Serialization.Generated
{
    // Inside the namespace, so it is found before the PrideZa.DataModel.Serialization.Dto namespace.
    using Dto = PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes;
    /// <summary>
    /// Mapper for <see cref="PrideZa.DataModel.CrossSections.Shapes.SteelColdFormedOmega"/> / <see cref="PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelColdFormedOmegaDto_v1"/>.
    /// </summary>
    internal sealed class SteelColdFormedOmegaMapper : IEntityDtoMapper<SteelColdFormedOmega, Dto.SteelColdFormedOmegaDto_v1>
    {
        /// <summary>
        /// Fixed key that, with Version, tags records of this shape.
        /// </summary>
        public string TypeId => "steel-cold-formed-omega";
        public int Version => 1;
        public Type DomainType => typeof(SteelColdFormedOmega);
        public Type DtoType => typeof(Dto.SteelColdFormedOmegaDto_v1);
        /// <summary>
        /// Only MirrorY is carried for this shape. No Z mirror flag is read or written here.
        /// </summary>
        public Dto.SteelColdFormedOmegaDto_v1 ToDto(SteelColdFormedOmega source, IDtoCaptureContext context)
        {
            // FlangeWidth is stored separately from Width, so both widths come back exactly as
            // saved.
            return new Dto.SteelColdFormedOmegaDto_v1
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height,
                FlangeWidth = source.FlangeWidth,
                Thickness = source.Thickness,
                Radius = source.Radius,
                MirrorY = source.MirrorY,
            };
        }
        public SteelColdFormedOmega ToDomain(Dto.SteelColdFormedOmegaDto_v1 source, IDtoRestoreContext context)
        {
            // Rebuilds the shape with the same seven values in one step. The two sides have to
            // list the same properties for a lossless round trip.
            SteelColdFormedOmega value = new SteelColdFormedOmega
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height,
                FlangeWidth = source.FlangeWidth,
                Thickness = source.Thickness,
                Radius = source.Radius,
                MirrorY = source.MirrorY,
            };
            return value;
        }
        /// <summary>
        /// Empty, since the record holds only numbers and a flag.
        /// </summary>
        public void WireReferences(SteelColdFormedOmega entity, Dto.SteelColdFormedOmegaDto_v1 source)
        {
        }
    }
}
