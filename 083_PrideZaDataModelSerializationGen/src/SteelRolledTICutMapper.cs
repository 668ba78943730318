#nullable enable

using System;
using PrideZa.DataModel;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.CrossSections.Shapes.SteelRolled;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes;

namespace PrideZa.DataModel.Serialization.Generated
{
    internal sealed class SteelRolledTICutMapper : IEntityDtoMapper<SteelRolledTICut, SteelRolledTICutDto_v1>
    {
            public string TypeId => "steel-rolled-ti-cut";
        public int Version => 1;
        public Type DomainType => typeof(SteelRolledTICut);
        public Type DtoType => typeof(SteelRolledTICutDto_v1);

        public SteelRolledTICutDto_v1 ToDto(SteelRolledTICut source, IDtoCaptureContext context)
        {
            return new SteelRolledTICutDto_v1
            {
                Id = source.Id,
                CutHeight = source.CutHeight,
                MirrorY = source.MirrorY,
                Subshape = source.Subshape?.Id,
            };
        }

        public SteelRolledTICut ToDomain(SteelRolledTICutDto_v1 source, IDtoRestoreContext context)
        {
            return new SteelRolledTICut
            {
                Id = source.Id,
                CutHeight = source.CutHeight,
                MirrorY = source.MirrorY,
                Subshape = null!,
            };
        }

        public void WireReferences(SteelRolledTICut entity, SteelRolledTICutDto_v1 source)
        {
            if (source.Subshape != null)
            {
                EntityRestore.SetReferenceById(entity, "Subshape", (Guid)source.Subshape, typeof(SteelRolledI));
            }
        }
    }
}
