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
    /// Mapper for <see cref="PrideZa.DataModel.CrossSections.Shapes.SteelComposedBox2I"/> / <see cref="PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelComposedBox2IDto_v1"/>.
    /// </summary>
    internal sealed class SteelComposedBox2IMapper : IEntityDtoMapper<SteelComposedBox2I, Dto.SteelComposedBox2IDto_v1>
    {
        public string TypeId => "steel-composed-box-2i";
        public int Version => 1;
        public Type DomainType => typeof(SteelComposedBox2I);
        public Type DtoType => typeof(Dto.SteelComposedBox2IDto_v1);
        /// <summary>
        /// Stores the inner shape as its identifier instead of its values, so the sub-shape is kept
        /// as its own entity.
        /// </summary>
        public Dto.SteelComposedBox2IDto_v1 ToDto(SteelComposedBox2I source, IDtoCaptureContext context)
        {
            // The ?. operator turns a missing Subshape into a null identifier, so a box without an
            // inner shape is still written.
            return new Dto.SteelComposedBox2IDto_v1
            {
                Id = source.Id,
                Subshape = source.Subshape?.Id,
            };
        }
        public SteelComposedBox2I ToDomain(Dto.SteelComposedBox2IDto_v1 source, IDtoRestoreContext context)
        {
            // Subshape is set to null here on purpose. The record holds only an identifier, and
            // WireReferences attaches the object later.
            SteelComposedBox2I value = new SteelComposedBox2I
            {
                Id = source.Id,
                Subshape = null,
            };
            return value;
        }
        public void WireReferences(SteelComposedBox2I entity, Dto.SteelComposedBox2IDto_v1 source)
        {
            if (source.Subshape.HasValue)
            {
                // The property name is passed as text, which a rename of Subshape would not
                // update. SteelRolledI is passed as the type the referenced shape is expected to
                // have.
                EntityRestore.SetReferenceById(entity, "Subshape", source.Subshape.GetValueOrDefault(), typeof(SteelRolledI));
            }
        }
    }
}
