using System;
using PrideZa.DataModel;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.Serialization;
namespace PrideZa.DataModel.Serialization.Generated
{
    // Inside the namespace, so it is found before the PrideZa.DataModel.Serialization.Dto namespace.
    using Dto = PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes;
    /// <summary>
    /// Mapper for <see cref="PrideZa.DataModel.CrossSections.Shapes.SteelColdFormedU"/> / <see cref="PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelColdFormedUDto_v1"/>.
    /// </summary>
    internal sealed class SteelColdFormedUMapper : IEntityDtoMapper<SteelColdFormedU, Dto.SteelColdFormedUDto_v1>
    {
        /// <summary>
        /// Fixed record key for this shape, used with Version.
        /// </summary>
        public string TypeId => "steel-cold-formed-u";
        public int Version => 1;
        public Type DomainType => typeof(SteelColdFormedU);
        public Type DtoType => typeof(Dto.SteelColdFormedUDto_v1);
        /// <summary>
        /// Only MirrorZ is carried for this shape. No Y mirror flag is read or written here.
        /// </summary>
        public Dto.SteelColdFormedUDto_v1 ToDto(SteelColdFormedU source, IDtoCaptureContext context)
        {
            return new Dto.SteelColdFormedUDto_v1
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height,
                Thickness = source.Thickness,
                Radius = source.Radius,
                MirrorZ = source.MirrorZ,
            };
        }
        public SteelColdFormedU ToDomain(Dto.SteelColdFormedUDto_v1 source, IDtoRestoreContext context)
        {
            // Copies the same six values that ToDto writes. Both sides must list the same
            // properties for a shape to come back unchanged.
            SteelColdFormedU value = new SteelColdFormedU
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height,
                Thickness = source.Thickness,
                Radius = source.Radius,
                MirrorZ = source.MirrorZ,
            };
            return value;
        }
        /// <summary>
        /// No linked entities, so there is nothing to wire.
        /// </summary>
        public void WireReferences(SteelColdFormedU entity, Dto.SteelColdFormedUDto_v1 source)
        {
        }
    }
}
