using System;
using PrideZa.DataModel;
using PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Serialization.Generated
{
    /// <summary>Mapper for <see cref="PinAUSByName"/> version 1.</summary>
    internal sealed class PinAUSByNameMapper : IEntityDtoMapper<PinAUSByName, PinAUSByNameDto_v1>
    {
        public string TypeId => "source-pin-aus-by-name";
        public int Version => 1;
        public Type DomainType => typeof(PinAUSByName);
        public Type DtoType => typeof(PinAUSByNameDto_v1);
        public PinAUSByNameDto_v1 ToDto(PinAUSByName source, IDtoCaptureContext context)
        {
            return new PinAUSByNameDto_v1
            {
                Id = source.Id,
                SourceIdToken = source.SourceIdToken,
                Name = source.Name,
                Material = source.Material?.Id,
            };
        }
        public PinAUSByName ToDomain(PinAUSByNameDto_v1 source, IDtoRestoreContext context)
        {
            PinAUSByName result = new PinAUSByName() { Id = source.Id,
                SourceIdToken = source.SourceIdToken,
                // A null Name raises DtoFormatException. Material is not set here and is filled in
                // only by WireReferences.
                Name = source.Name ?? throw new DtoFormatException("'source-pin-aus-by-name' is missing the required member 'Name'."),
            };
            return result;
        }
        public void WireReferences(PinAUSByName entity, PinAUSByNameDto_v1 source)
        {
            // A null Material id, as captured from a pin without material, skips the call and
            // leaves Material unset.
            if (source.Material is Guid materialId) EntityRestore.SetReferenceById(entity, "Material", materialId, typeof(MaterialBase));
        }
    }
}
