using System;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.Serialization;
namespace PrideZa.DataModel.Serialization.Generated
{
    // Inside the namespace, so it is found before the PrideZa.DataModel.Serialization.Dto namespace.
    using Dto = PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes;
    /// <summary>
    /// Mapper for <see cref="PrideZa.DataModel.CrossSections.Shapes.SteelColdFormedZ"/> / <see cref="PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelColdFormedZDto_v1"/>.
    /// </summary>
    internal sealed class SteelColdFormedZMapper : IEntityDtoMapper<SteelColdFormedZ, Dto.SteelColdFormedZDto_v1>
    {
        /// <summary>
        /// Fixed record key for this shape, paired with Version 1.
        /// </summary>
        public string TypeId => "steel-cold-formed-z";
        public int Version => 1;
        public Type DomainType => typeof(SteelColdFormedZ);
        public Type DtoType => typeof(Dto.SteelColdFormedZDto_v1);
        /// <summary>
        /// Unlike the Zed record, this one has no Lip. Only the five dimensions, the flag and Id
        /// are written.
        /// </summary>
        public Dto.SteelColdFormedZDto_v1 ToDto(SteelColdFormedZ source, IDtoCaptureContext context)
        {
            return new Dto.SteelColdFormedZDto_v1
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height,
                Thickness = source.Thickness,
                Radius = source.Radius,
                MirrorZ = source.MirrorZ,
            };
        }
        public SteelColdFormedZ ToDomain(Dto.SteelColdFormedZDto_v1 source, IDtoRestoreContext context)
        {
            // Copies the same six values that ToDto writes, so every stored property comes back on
            // load.
            SteelColdFormedZ value = new SteelColdFormedZ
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
        /// Has nothing to link and is left empty.
        /// </summary>
        public void WireReferences(SteelColdFormedZ entity, Dto.SteelColdFormedZDto_v1 source)
        {
        }
    }
}
