using System;
using PrideZa.DataModel;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.Serialization;
namespace PrideZa.DataModel.Serialization.Generated
{
    // Inside the namespace, so it is found before the PrideZa.DataModel.Serialization.Dto namespace.
    using Dto = PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes;
    /// <summary>
    /// Mapper for <see cref="PrideZa.DataModel.CrossSections.Shapes.SteelColdFormedDoubleCp"/> / <see cref="PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelColdFormedDoubleCpDto_v1"/>.
    /// </summary>
    internal sealed class SteelColdFormedDoubleCpMapper : IEntityDtoMapper<SteelColdFormedDoubleCp, Dto.SteelColdFormedDoubleCpDto_v1>
    {
        /// <summary>
        /// With Version, this fixed key names the record format that this mapper writes and reads.
        /// </summary>
        public string TypeId => "steel-cold-formed-double-cp";
        public int Version => 1;
        public Type DomainType => typeof(SteelColdFormedDoubleCp);
        public Type DtoType => typeof(Dto.SteelColdFormedDoubleCpDto_v1);
        /// <summary>
        /// Copies each value across with no conversion or checks, so a zero or negative Width is
        /// stored as it is.
        /// </summary>
        public Dto.SteelColdFormedDoubleCpDto_v1 ToDto(SteelColdFormedDoubleCp source, IDtoCaptureContext context)
        {
            return new Dto.SteelColdFormedDoubleCpDto_v1
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height,
                Thickness = source.Thickness,
                Radius = source.Radius,
                Lip = source.Lip,
                Lip2 = source.Lip2,
                Lip2Angle = source.Lip2Angle,
                Distance = source.Distance,
            };
        }
        public SteelColdFormedDoubleCp ToDomain(Dto.SteelColdFormedDoubleCpDto_v1 source, IDtoRestoreContext context)
        {
            // Must set the same properties that ToDto reads. A value left out of either side would
            // not survive a save and load.
            SteelColdFormedDoubleCp value = new SteelColdFormedDoubleCp
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height,
                Thickness = source.Thickness,
                Radius = source.Radius,
                Lip = source.Lip,
                Lip2 = source.Lip2,
                Lip2Angle = source.Lip2Angle,
                Distance = source.Distance,
            };
            return value;
        }
        /// <summary>
        /// Empty because none of the copied values identifies another entity.
        /// </summary>
        public void WireReferences(SteelColdFormedDoubleCp entity, Dto.SteelColdFormedDoubleCpDto_v1 source)
        {
        }
    }
}
