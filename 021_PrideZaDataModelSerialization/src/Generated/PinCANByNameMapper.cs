using System;
using PrideZa.DataModel;
using PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Serialization.Generated
{
    /// <summary>Mapper for <see cref="PinCANByName"/> version 1.</summary>
    internal sealed class PinCANByNameMapper : IEntityDtoMapper<PinCANByName, PinCANByNameDto_v1>
    {
        public string TypeId => "source-pin-can-by-name";
        public int Version => 1;
        public Type DomainType => typeof(PinCANByName);
        public Type DtoType => typeof(PinCANByNameDto_v1);
        public PinCANByNameDto_v1 ToDto(PinCANByName source, IDtoCaptureContext context)
        {
            return new PinCANByNameDto_v1
            {
                Id = source.Id,
                SourceIdToken = source.SourceIdToken,
                Name = source.Name,
                Material = source.Material?.Id,
            };
        }
        public PinCANByName ToDomain(PinCANByNameDto_v1 source, IDtoRestoreContext context)
        {
            PinCANByName result = new PinCANByName() { Id = source.Id,
                SourceIdToken = source.SourceIdToken,
                // A record without Name is rejected with DtoFormatException. Material is not restored
                // in this method.
                Name = source.Name ?? throw new DtoFormatException("'source-pin-can-by-name' is missing the required member 'Name'."),
            };
            return result;
        }
        public void WireReferences(PinCANByName entity, PinCANByNameDto_v1 source)
        {
            // The link is made, expecting MaterialBase, only when an id was captured. With no id
            // the pin's Material stays unset.
            if (source.Material is Guid materialId) EntityRestore.SetReferenceById(entity, "Material", materialId, typeof(MaterialBase));
        }
    }
}
