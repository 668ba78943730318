using System;
using PrideZa.DataModel;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.Serialization;
namespace PrideZa.DataModel.Serialization.Generated
{
    // Inside the namespace, so it is found before the PrideZa.DataModel.Serialization.Dto namespace.
    using Dto = PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes;
    /// <summary>
    /// Mapper for <see cref="PrideZa.DataModel.CrossSections.Shapes.SteelColdFormedRhs"/> / <see cref="PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelColdFormedRhsDto_v1"/>.
    /// </summary>
    internal sealed class SteelColdFormedRhsMapper : IEntityDtoMapper<SteelColdFormedRhs, Dto.SteelColdFormedRhsDto_v1>
    {
        /// <summary>
        /// With Version, this fixed key identifies the record format for this shape.
        /// </summary>
        public string TypeId => "steel-cold-formed-rhs";
        public int Version => 1;
        public Type DomainType => typeof(SteelColdFormedRhs);
        public Type DtoType => typeof(Dto.SteelColdFormedRhsDto_v1);
        /// <summary>
        /// This shape stores InnerRadius rather than Radius, and the record uses the same property
        /// name.
        /// </summary>
        public Dto.SteelColdFormedRhsDto_v1 ToDto(SteelColdFormedRhs source, IDtoCaptureContext context)
        {
            return new Dto.SteelColdFormedRhsDto_v1
            {
                Id = source.Id,
                Height = source.Height,
                Width = source.Width,
                Thickness = source.Thickness,
                InnerRadius = source.InnerRadius,
            };
        }
        public SteelColdFormedRhs ToDomain(Dto.SteelColdFormedRhsDto_v1 source, IDtoRestoreContext context)
        {
            // Copies the same five values that ToDto writes. The property order differs from the
            // other shapes, but initializer order has no effect on the result.
            SteelColdFormedRhs value = new SteelColdFormedRhs
            {
                Id = source.Id,
                Height = source.Height,
                Width = source.Width,
                Thickness = source.Thickness,
                InnerRadius = source.InnerRadius,
            };
            return value;
        }
        /// <summary>
        /// Empty, because no copied value refers to another entity.
        /// </summary>
        public void WireReferences(SteelColdFormedRhs entity, Dto.SteelColdFormedRhsDto_v1 source)
        {
        }
    }
}
