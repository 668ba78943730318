using System;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.Serialization;
namespace PrideZa.DataModel.Serialization.Generated
{
    // Inside the namespace, so it is found before the PrideZa.DataModel.Serialization.Dto namespace.
    using Dto = PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes;
    /// <summary>
    /// Mapper for <see cref="PrideZa.DataModel.CrossSections.Shapes.SteelColdFormedLgen"/> / <see cref="PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelColdFormedLgenDto_v1"/>.
    /// </summary>
    internal sealed class SteelColdFormedLgenMapper : IEntityDtoMapper<SteelColdFormedLgen, Dto.SteelColdFormedLgenDto_v1>
    {
        /// <summary>
        /// Fixed key for this shape's records. Version 1 goes with the _v1 record type that DtoType
        /// reports.
        /// </summary>
        public string TypeId => "steel-cold-formed-lgen";
        public int Version => 1;
        public Type DomainType => typeof(SteelColdFormedLgen);
        public Type DtoType => typeof(Dto.SteelColdFormedLgenDto_v1);
        /// <summary>
        /// Angle is copied as a raw number, so the stored value is in whatever unit the shape uses.
        /// </summary>
        public Dto.SteelColdFormedLgenDto_v1 ToDto(SteelColdFormedLgen source, IDtoCaptureContext context)
        {
            return new Dto.SteelColdFormedLgenDto_v1
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height,
                Angle = source.Angle,
                Thickness = source.Thickness,
                Radius = source.Radius,
                MirrorY = source.MirrorY,
                MirrorZ = source.MirrorZ,
            };
        }
        public SteelColdFormedLgen ToDomain(Dto.SteelColdFormedLgenDto_v1 source, IDtoRestoreContext context)
        {
            // Sets all eight values in one initializer. Each property has to appear both here and
            // in ToDto for the dimensions and flags to round-trip.
            SteelColdFormedLgen value = new SteelColdFormedLgen
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height,
                Angle = source.Angle,
                Thickness = source.Thickness,
                Radius = source.Radius,
                MirrorY = source.MirrorY,
                MirrorZ = source.MirrorZ,
            };
            return value;
        }
        public void WireReferences(SteelColdFormedLgen entity, Dto.SteelColdFormedLgenDto_v1 source)
        {
        }
    }
}
