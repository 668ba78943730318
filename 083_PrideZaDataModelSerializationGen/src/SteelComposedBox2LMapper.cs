using System;
using System.Collections.Generic;
using PrideZa.DataModel;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.CrossSections.Shapes.SteelRolled;
using PrideZa.DataModel.Serialization;
namespace PrideZa.DataModel.Serialization.Generated
{
    // Inside the namespace, so it is found before the PrideZa.DataModel.Serialization.Dto namespace.
    using Dto = PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes;
    /// <summary>
    /// Mapper for <see cref="PrideZa.DataModel.CrossSections.Shapes.SteelComposedBox2L"/> / <see cref="PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelComposedBox2LDto_v1"/>.
    /// </summary>
    internal sealed class SteelComposedBox2LMapper : IEntityDtoMapper<SteelComposedBox2L, Dto.SteelComposedBox2LDto_v1>
    {
        /// <summary>
        /// Fixed key for composed box records built from an angle shape.
        /// </summary>
        public string TypeId => "steel-composed-box-2l";
        public int Version => 1;
        public Type DomainType => typeof(SteelComposedBox2L);
        public Type DtoType => typeof(Dto.SteelComposedBox2LDto_v1);
        /// <summary>
        /// Writes the inner shape by identifier only. Its own values are kept in its own record.
        /// </summary>
        public Dto.SteelComposedBox2LDto_v1 ToDto(SteelComposedBox2L source, IDtoCaptureContext context)
        {
            // If Subshape is null, the stored identifier is null too, and no exception is thrown.
            return new Dto.SteelComposedBox2LDto_v1
            {
                Id = source.Id,
                Subshape = source.Subshape?.Id,
            };
        }
        public SteelComposedBox2L ToDomain(Dto.SteelComposedBox2LDto_v1 source, IDtoRestoreContext context)
        {
            // The inner shape is not built here. The property starts as null until WireReferences
            // runs.
            SteelComposedBox2L value = new SteelComposedBox2L
            {
                Id = source.Id,
                Subshape = null,
            };
            return value;
        }
        public void WireReferences(SteelComposedBox2L entity, Dto.SteelComposedBox2LDto_v1 source)
        {
            if (source.Subshape.HasValue)
            {
                // GetValueOrDefault returns the stored identifier, since HasValue was checked
                // first. The text "Subshape" must match the property name, and SteelRolledAngle is
                // the expected type of the target.
                EntityRestore.SetReferenceById(entity, "Subshape", source.Subshape.GetValueOrDefault(), typeof(SteelRolledAngle));
            }
        }
    }
}
