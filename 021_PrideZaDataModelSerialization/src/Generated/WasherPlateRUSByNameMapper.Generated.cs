using System;
using PrideZa.DataModel.Source.Physical.Entities.Fasteners;
using PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners;
namespace PrideZa.DataModel.Serialization.Generated;
internal sealed class WasherPlateRUSByNameMapper : IEntityDtoMapper<WasherPlateRUSByName, WasherPlateRUSByNameDto_v1>
{
    /// <inheritdoc />
    public string TypeId => "washer-plate-rus-by-name";
    /// <inheritdoc />
    public int Version => 1;
    /// <inheritdoc />
    public Type DomainType => typeof(WasherPlateRUSByName);
    /// <inheritdoc />
    public Type DtoType => typeof(WasherPlateRUSByNameDto_v1);
    /// <inheritdoc />
    public WasherPlateRUSByNameDto_v1 ToDto(WasherPlateRUSByName source, IDtoCaptureContext context) => new global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners.WasherPlateRUSByNameDto_v1
    {
        // The copy is direct for every member, so a round trip through the record leaves Id,
        // shape, size, embedment depth, source token and name as they were.
        Id = source.Id,
        WasherPlateShape = source.WasherPlateShape,
        WasherSize = source.WasherSize,
        EmbedmentDepth = source.EmbedmentDepth,
        SourceIdToken = source.SourceIdToken,
        Name = source.Name,
    };
    /// <inheritdoc />
    public WasherPlateRUSByName ToDomain(WasherPlateRUSByNameDto_v1 source, IDtoRestoreContext context) => new global::PrideZa.DataModel.Source.Physical.Entities.Fasteners.WasherPlateRUSByName
    {
        // Name must be present when loading. A null value throws a DtoFormatException with this
        // type id in its message, while the remaining members pass through with no check.
        Id = source.Id,
        WasherPlateShape = source.WasherPlateShape,
        WasherSize = source.WasherSize,
        EmbedmentDepth = source.EmbedmentDepth,
        SourceIdToken = source.SourceIdToken,
        Name = source.Name ?? throw new DtoFormatException("'washer-plate-rus-by-name' is missing the required member 'Name'."),
    };
    /// <inheritdoc />
    public void WireReferences(WasherPlateRUSByName entity, WasherPlateRUSByNameDto_v1 source)
    {
        // This entity has no references to wire.
    }
}
