using System;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.Serialization;
namespace PrideZa.DataModel.Serialization.Generated
{
    // Inside the namespace, so it is found before the PrideZa.DataModel.Serialization.Dto namespace.
    using Dto = PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes;
    /// <summary>
    /// Mapper for <see cref="PrideZa.DataModel.CrossSections.Shapes.SteelColdFormedRegPolygon"/> / <see cref="PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelColdFormedRegPolygonDto_v1"/>.
    /// </summary>
    internal sealed class SteelColdFormedRegPolygonMapper : IEntityDtoMapper<SteelColdFormedRegPolygon, Dto.SteelColdFormedRegPolygonDto_v1>
    {
        /// <summary>
        /// Fixed record key for this shape, paired with Version 1.
        /// </summary>
        public string TypeId => "steel-cold-formed-reg-polygon";
        public int Version => 1;
        public Type DomainType => typeof(SteelColdFormedRegPolygon);
        public Type DtoType => typeof(Dto.SteelColdFormedRegPolygonDto_v1);
        /// <summary>
        /// Radius and FoldRadius are two separate values, each mapped only to its namesake, so they
        /// must not be swapped.
        /// </summary>
        public Dto.SteelColdFormedRegPolygonDto_v1 ToDto(SteelColdFormedRegPolygon source, IDtoCaptureContext context)
        {
            // Vertices is assigned as it stands, with no check of its value.
            return new Dto.SteelColdFormedRegPolygonDto_v1
            {
                Id = source.Id,
                Radius = source.Radius,
                Vertices = source.Vertices,
                Thickness = source.Thickness,
                FoldRadius = source.FoldRadius,
            };
        }
        public SteelColdFormedRegPolygon ToDomain(Dto.SteelColdFormedRegPolygonDto_v1 source, IDtoRestoreContext context)
        {
            // Sets the same five values that ToDto reads. A property missing from either side
            // would be lost across a save and load.
            SteelColdFormedRegPolygon value = new SteelColdFormedRegPolygon
            {
                Id = source.Id,
                Radius = source.Radius,
                Vertices = source.Vertices,
                Thickness = source.Thickness,
                FoldRadius = source.FoldRadius,
            };
            return value;
        }
        /// <summary>
        /// No references to restore, so this is left empty.
        /// </summary>
        public void WireReferences(SteelColdFormedRegPolygon entity, Dto.SteelColdFormedRegPolygonDto_v1 source)
        {
        }
    }
}
