using System;
using PrideZa.DataModel;
using PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Serialization.Generated
{
    /// <summary>Mapper for <see cref="PinCHNByName"/> version 1.</summary>
    internal sealed class PinCHNByNameMapper : IEntityDtoMapper<PinCHNByName, PinCHNByNameDto_v1>
    {
        public string TypeId => "source-pin-chn-by-name";
        public int Version => 1;
        public Type DomainType => typeof(PinCHNByName);
        public Type DtoType => typeof(PinCHNByNameDto_v1);
        public PinCHNByNameDto_v1 ToDto(PinCHNByName source, IDtoCaptureContext context)
        {
            return new PinCHNByNameDto_v1
            {
                Id = source.Id,
                SourceIdToken = source.SourceIdToken,
                Name = source.Name,
                Material = source.Material?.Id,
            };
        }
        public PinCHNByName ToDomain(PinCHNByNameDto_v1 source, IDtoRestoreContext context)
        {
            PinCHNByName result = new PinCHNByName() { Id = source.Id,
                SourceIdToken = source.SourceIdToken,
                // Name is required and a null Name raises DtoFormatException. SourceIdToken is copied
                // as given, even if null.
                Name = source.Name ?? throw new DtoFormatException("'source-pin-chn-by-name' is missing the required member 'Name'."),
            };
            return result;
        }
        public void WireReferences(PinCHNByName entity, PinCHNByNameDto_v1 source)
        {
            // Material is resolved by id as a MaterialBase. When the record holds no id, nothing
            // is linked.
            if (source.Material is Guid materialId) EntityRestore.SetReferenceById(entity, "Material", materialId, typeof(MaterialBase));
        }
    }
}
