using System;
using PrideZa.DataModel;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.Serialization;
namespace PrideZa.DataModel.Serialization.Generated
{
    // Inside the namespace, so it is found before the PrideZa.DataModel.Serialization.Dto namespace.
    using Dto = PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes;
    /// <summary>
    /// Mapper for <see cref="PrideZa.DataModel.CrossSections.Shapes.SteelColdFormedL"/> / <see cref="PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelColdFormedLDto_v1"/>.
    /// </summary>
    internal sealed class SteelColdFormedLMapper : IEntityDtoMapper<SteelColdFormedL, Dto.SteelColdFormedLDto_v1>
    {
        /// <summary>
        /// Record key for this shape. It differs from the Lgen key, which keeps the two angle
        /// shapes' records apart.
        /// </summary>
        public string TypeId => "steel-cold-formed-l";
        public int Version => 1;
        public Type DomainType => typeof(SteelColdFormedL);
        public Type DtoType => typeof(Dto.SteelColdFormedLDto_v1);
        /// <summary>
        /// Both mirror flags are stored, so a mirrored section is restored with the same
        /// orientation.
        /// </summary>
        public Dto.SteelColdFormedLDto_v1 ToDto(SteelColdFormedL source, IDtoCaptureContext context)
        {
            return new Dto.SteelColdFormedLDto_v1
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height,
                Thickness = source.Thickness,
                Radius = source.Radius,
                MirrorY = source.MirrorY,
                MirrorZ = source.MirrorZ,
            };
        }
        public SteelColdFormedL ToDomain(Dto.SteelColdFormedLDto_v1 source, IDtoRestoreContext context)
        {
            // Copies the same seven values that ToDto writes. Any property added to the shape
            // needs to be added on both sides and in the record.
            SteelColdFormedL value = new SteelColdFormedL
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height,
                Thickness = source.Thickness,
                Radius = source.Radius,
                MirrorY = source.MirrorY,
                MirrorZ = source.MirrorZ,
            };
            return value;
        }
        /// <summary>
        /// Has nothing to do, because no value in the record is an identifier of another entity.
        /// </summary>
        public void WireReferences(SteelColdFormedL entity, Dto.SteelColdFormedLDto_v1 source)
        {
        }
    }
}
