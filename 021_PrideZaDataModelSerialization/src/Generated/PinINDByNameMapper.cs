using System;
using PrideZa.DataModel;
using PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Serialization.Generated
{
    /// <summary>Mapper for <see cref="PinINDByName"/> version 1.</summary>
    internal sealed class PinINDByNameMapper : IEntityDtoMapper<PinINDByName, PinINDByNameDto_v1>
    {
        public string TypeId => "source-pin-ind-by-name";
        public int Version => 1;
        public Type DomainType => typeof(PinINDByName);
        public Type DtoType => typeof(PinINDByNameDto_v1);
        public PinINDByNameDto_v1 ToDto(PinINDByName source, IDtoCaptureContext context)
        {
            return new PinINDByNameDto_v1
            {
                Id = source.Id,
                SourceIdToken = source.SourceIdToken,
                Name = source.Name,
                Material = source.Material?.Id,
            };
        }
        public PinINDByName ToDomain(PinINDByNameDto_v1 source, IDtoRestoreContext context)
        {
            PinINDByName result = new PinINDByName() { Id = source.Id,
                SourceIdToken = source.SourceIdToken,
                // A null Name raises DtoFormatException. Nothing else is checked, and Material is not
                // set here.
                Name = source.Name ?? throw new DtoFormatException("'source-pin-ind-by-name' is missing the required member 'Name'."),
            };
            return result;
        }
        public void WireReferences(PinINDByName entity, PinINDByNameDto_v1 source)
        {
            // A pin saved without material carries a null id, so no link is made. Any other id is
            // resolved as MaterialBase.
            if (source.Material is Guid materialId) EntityRestore.SetReferenceById(entity, "Material", materialId, typeof(MaterialBase));
        }
    }
}
