using System;
using PrideZa.DataModel;
using PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Serialization.Generated
{
    /// <summary>Mapper for <see cref="Pin"/> version 1.</summary>
    internal sealed class PinMapper : IEntityDtoMapper<Pin, PinDto_v1>
    {
        public string TypeId => "source-pin";
        public int Version => 1;
        public Type DomainType => typeof(Pin);
        public Type DtoType => typeof(PinDto_v1);
        public PinDto_v1 ToDto(Pin source, IDtoCaptureContext context)
        {
            return new PinDto_v1
            {
                Id = source.Id,
                SourceIdToken = source.SourceIdToken,
                Name = source.Name,
                Material = source.Material?.Id,
                Diameter = source.Diameter,
                HoleDiameter = source.HoleDiameter,
                HasPinCap = source.HasPinCap,
                PinCapDiameter = source.PinCapDiameter,
                PinCapThickness = source.PinCapThickness,
                PinOverlap = source.PinOverlap,
            };
        }
        public Pin ToDomain(PinDto_v1 source, IDtoRestoreContext context)
        {
            Pin result = new Pin() { Id = source.Id,
                SourceIdToken = source.SourceIdToken,
                // Only Name is checked, and a null Name raises DtoFormatException. The numeric members
                // are copied with no range checks, and PinCapDiameter and PinCapThickness are copied
                // whether or not HasPinCap is set.
                Name = source.Name ?? throw new DtoFormatException("'source-pin' is missing the required member 'Name'."),
                Diameter = source.Diameter,
                HoleDiameter = source.HoleDiameter,
                HasPinCap = source.HasPinCap,
                PinCapDiameter = source.PinCapDiameter,
                PinCapThickness = source.PinCapThickness,
                PinOverlap = source.PinOverlap,
            };
            return result;
        }
        public void WireReferences(Pin entity, PinDto_v1 source)
        {
            // Material is linked as type MaterialBase only when an id was captured. A pin saved
            // without material keeps Material unset.
            if (source.Material is Guid materialId) EntityRestore.SetReferenceById(entity, "Material", materialId, typeof(MaterialBase));
        }
    }
}
