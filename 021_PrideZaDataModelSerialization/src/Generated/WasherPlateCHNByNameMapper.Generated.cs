using System;
using PrideZa.DataModel.Source.Physical.Entities.Fasteners;
using PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners;
namespace PrideZa.DataModel.Serialization.Generated;
internal sealed class WasherPlateCHNByNameMapper : IEntityDtoMapper<WasherPlateCHNByName, WasherPlateCHNByNameDto_v1>
{
    /// <inheritdoc />
    public string TypeId => "washer-plate-chn-by-name";
    /// <inheritdoc />
    public int Version => 1;
    /// <inheritdoc />
    public Type DomainType => typeof(WasherPlateCHNByName);
    /// <inheritdoc />
    public Type DtoType => typeof(WasherPlateCHNByNameDto_v1);
    /// <inheritdoc />
    public WasherPlateCHNByNameDto_v1 ToDto(WasherPlateCHNByName source, IDtoCaptureContext context) => new global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners.WasherPlateCHNByNameDto_v1
    {
        // Each member is copied straight across with no conversion, so saving and then loading
        // gives back the same Id, shape, size, embedment depth, source token and name.
        Id = source.Id,
        WasherPlateShape = source.WasherPlateShape,
        WasherSize = source.WasherSize,
        EmbedmentDepth = source.EmbedmentDepth,
        SourceIdToken = source.SourceIdToken,
        Name = source.Name,
    };
    /// <inheritdoc />
    public WasherPlateCHNByName ToDomain(WasherPlateCHNByNameDto_v1 source, IDtoRestoreContext context) => new global::PrideZa.DataModel.Source.Physical.Entities.Fasteners.WasherPlateCHNByName
    {
        // Name is the only member checked on load. If it is null, the load stops with a
        // DtoFormatException that names this type id. Only null is rejected, and every other
        // member is taken as stored.
        Id = source.Id,
        WasherPlateShape = source.WasherPlateShape,
        WasherSize = source.WasherSize,
        EmbedmentDepth = source.EmbedmentDepth,
        SourceIdToken = source.SourceIdToken,
        Name = source.Name ?? throw new DtoFormatException("'washer-plate-chn-by-name' is missing the required member 'Name'."),
    };
    /// <inheritdoc />
    public void WireReferences(WasherPlateCHNByName entity, WasherPlateCHNByNameDto_v1 source)
    {
        // This entity has no references to wire.
    }
}
