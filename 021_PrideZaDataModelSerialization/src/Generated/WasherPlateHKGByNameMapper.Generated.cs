using System;
using PrideZa.DataModel.Source.Physical.Entities.Fasteners;
using PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners;
namespace PrideZa.DataModel.Serialization.Generated;
internal sealed class WasherPlateHKGByNameMapper : IEntityDtoMapper<WasherPlateHKGByName, WasherPlateHKGByNameDto_v1>
{
    /// <inheritdoc />
    public string TypeId => "washer-plate-hkg-by-name";
    /// <inheritdoc />
    public int Version => 1;
    /// <inheritdoc />
    public Type DomainType => typeof(WasherPlateHKGByName);
    /// <inheritdoc />
    public Type DtoType => typeof(WasherPlateHKGByNameDto_v1);
    /// <inheritdoc />
    public WasherPlateHKGByNameDto_v1 ToDto(WasherPlateHKGByName source, IDtoCaptureContext context) => new global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners.WasherPlateHKGByNameDto_v1
    {
        // Nothing is derived or converted here: each record member takes the value of the plate
        // member with the same name.
        Id = source.Id,
        WasherPlateShape = source.WasherPlateShape,
        WasherSize = source.WasherSize,
        EmbedmentDepth = source.EmbedmentDepth,
        SourceIdToken = source.SourceIdToken,
        Name = source.Name,
    };
    /// <inheritdoc />
    public WasherPlateHKGByName ToDomain(WasherPlateHKGByNameDto_v1 source, IDtoRestoreContext context) => new global::PrideZa.DataModel.Source.Physical.Entities.Fasteners.WasherPlateHKGByName
    {
        // Restore requires a name. A record whose Name is null raises a DtoFormatException that
        // quotes this type id. All the other members are copied whatever they hold.
        Id = source.Id,
        WasherPlateShape = source.WasherPlateShape,
        WasherSize = source.WasherSize,
        EmbedmentDepth = source.EmbedmentDepth,
        SourceIdToken = source.SourceIdToken,
        Name = source.Name ?? throw new DtoFormatException("'washer-plate-hkg-by-name' is missing the required member 'Name'."),
    };
    /// <inheritdoc />
    public void WireReferences(WasherPlateHKGByName entity, WasherPlateHKGByNameDto_v1 source)
    {
        // This entity has no references to wire.
    }
}
