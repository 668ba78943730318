using System;
using PrideZa.DataModel;
using PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Serialization.Generated
{
    /// <summary>Mapper for <see cref="PinRUSByName"/> version 1.</summary>
    internal sealed class PinRUSByNameMapper : IEntityDtoMapper<PinRUSByName, PinRUSByNameDto_v1>
    {
        public string TypeId => "source-pin-rus-by-name";
        public int Version => 1;
        public Type DomainType => typeof(PinRUSByName);
        public Type DtoType => typeof(PinRUSByNameDto_v1);
        public PinRUSByNameDto_v1 ToDto(PinRUSByName source, IDtoCaptureContext context)
        {
            return new PinRUSByNameDto_v1
            {
                Id = source.Id,
                SourceIdToken = source.SourceIdToken,
                Name = source.Name,
                Material = source.Material?.Id,
            };
        }
        public PinRUSByName ToDomain(PinRUSByNameDto_v1 source, IDtoRestoreContext context)
        {
            PinRUSByName result = new PinRUSByName() { Id = source.Id,
                SourceIdToken = source.SourceIdToken,
                // A record lacking Name fails with DtoFormatException. SourceIdToken is taken as it
                // is.
                Name = source.Name ?? throw new DtoFormatException("'source-pin-rus-by-name' is missing the required member 'Name'."),
            };
            return result;
        }
        public void WireReferences(PinRUSByName entity, PinRUSByNameDto_v1 source)
        {
            // The material id, if present, is resolved as MaterialBase. A null id leaves the pin's
            // Material unset.
            if (source.Material is Guid materialId) EntityRestore.SetReferenceById(entity, "Material", materialId, typeof(MaterialBase));
        }
    }
}
