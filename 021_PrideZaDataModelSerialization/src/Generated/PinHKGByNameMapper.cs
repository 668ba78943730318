using System;
using PrideZa.DataModel;
using PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Serialization.Generated
{
    /// <summary>Mapper for <see cref="PinHKGByName"/> version 1.</summary>
    internal sealed class PinHKGByNameMapper : IEntityDtoMapper<PinHKGByName, PinHKGByNameDto_v1>
    {
        public string TypeId => "source-pin-hkg-by-name";
        public int Version => 1;
        public Type DomainType => typeof(PinHKGByName);
        public Type DtoType => typeof(PinHKGByNameDto_v1);
        public PinHKGByNameDto_v1 ToDto(PinHKGByName source, IDtoCaptureContext context)
        {
            return new PinHKGByNameDto_v1
            {
                Id = source.Id,
                SourceIdToken = source.SourceIdToken,
                Name = source.Name,
                Material = source.Material?.Id,
            };
        }
        public PinHKGByName ToDomain(PinHKGByNameDto_v1 source, IDtoRestoreContext context)
        {
            PinHKGByName result = new PinHKGByName() { Id = source.Id,
                SourceIdToken = source.SourceIdToken,
                // Name must be present, and a null Name raises DtoFormatException. Material is set
                // only later, by WireReferences.
                Name = source.Name ?? throw new DtoFormatException("'source-pin-hkg-by-name' is missing the required member 'Name'."),
            };
            return result;
        }
        public void WireReferences(PinHKGByName entity, PinHKGByNameDto_v1 source)
        {
            // When the record holds no material id, the call is skipped and Material stays unset.
            // Otherwise the id is resolved as MaterialBase.
            if (source.Material is Guid materialId) EntityRestore.SetReferenceById(entity, "Material", materialId, typeof(MaterialBase));
        }
    }
}
