using System;
using PrideZa.DataModel;
using PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Serialization.Generated
{
    /// <summary>Mapper for <see cref="PinENByName"/> version 1.</summary>
    internal sealed class PinENByNameMapper : IEntityDtoMapper<PinENByName, PinENByNameDto_v1>
    {
        public string TypeId => "source-pin-en-by-name";
        public int Version => 1;
        public Type DomainType => typeof(PinENByName);
        public Type DtoType => typeof(PinENByNameDto_v1);
        public PinENByNameDto_v1 ToDto(PinENByName source, IDtoCaptureContext context)
        {
            return new PinENByNameDto_v1
            {
                Id = source.Id,
                SourceIdToken = source.SourceIdToken,
                Name = source.Name,
                Material = source.Material?.Id,
            };
        }
        public PinENByName ToDomain(PinENByNameDto_v1 source, IDtoRestoreContext context)
        {
            PinENByName result = new PinENByName() { Id = source.Id,
                SourceIdToken = source.SourceIdToken,
                // A missing Name stops the restore with DtoFormatException. The Material reference is
                // left for WireReferences.
                Name = source.Name ?? throw new DtoFormatException("'source-pin-en-by-name' is missing the required member 'Name'."),
            };
            return result;
        }
        public void WireReferences(PinENByName entity, PinENByNameDto_v1 source)
        {
            // Only a captured id leads to a link, resolved as a MaterialBase. Otherwise Material
            // keeps its constructed state.
            if (source.Material is Guid materialId) EntityRestore.SetReferenceById(entity, "Material", materialId, typeof(MaterialBase));
        }
    }
}
