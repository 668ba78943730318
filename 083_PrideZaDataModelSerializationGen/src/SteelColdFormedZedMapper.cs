using System;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.Serialization;
namespace PrideZa.DataModel.Serialization.Generated
{
    // Inside the namespace, so it is found before the PrideZa.DataModel.Serialization.Dto namespace.
    using Dto = PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes;
    /// <summary>
    /// Mapper for <see cref="PrideZa.DataModel.CrossSections.Shapes.SteelColdFormedZed"/> / <see cref="PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelColdFormedZedDto_v1"/>.
    /// </summary>
    internal sealed class SteelColdFormedZedMapper : IEntityDtoMapper<SteelColdFormedZed, Dto.SteelColdFormedZedDto_v1>
    {
        /// <summary>
        /// This key differs from the SteelColdFormedZ key, so the two Z-like shapes keep separate
        /// record formats.
        /// </summary>
        public string TypeId => "steel-cold-formed-zed";
        public int Version => 1;
        public Type DomainType => typeof(SteelColdFormedZed);
        public Type DtoType => typeof(Dto.SteelColdFormedZedDto_v1);
        /// <summary>
        /// Lip is what this record carries beyond the SteelColdFormedZ record, and it is copied as
        /// it stands.
        /// </summary>
        public Dto.SteelColdFormedZedDto_v1 ToDto(SteelColdFormedZed source, IDtoCaptureContext context)
        {
            return new Dto.SteelColdFormedZedDto_v1
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height,
                Thickness = source.Thickness,
                Radius = source.Radius,
                Lip = source.Lip,
                MirrorZ = source.MirrorZ,
            };
        }
        public SteelColdFormedZed ToDomain(Dto.SteelColdFormedZedDto_v1 source, IDtoRestoreContext context)
        {
            // Sets the same seven values that ToDto reads. A property left out of either side
            // would not survive a round trip.
            SteelColdFormedZed value = new SteelColdFormedZed
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height,
                Thickness = source.Thickness,
                Radius = source.Radius,
                Lip = source.Lip,
                MirrorZ = source.MirrorZ,
            };
            return value;
        }
        /// <summary>
        /// Empty, since only numbers and a flag are stored.
        /// </summary>
        public void WireReferences(SteelColdFormedZed entity, Dto.SteelColdFormedZedDto_v1 source)
        {
        }
    }
}
