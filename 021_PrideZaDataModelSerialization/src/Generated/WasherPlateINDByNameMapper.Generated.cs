/*
 * Turns a by-name washer-plate fastener into a version 1 record with the type id
 * washer-plate-ind-by-name, and turns such a record back into the fastener. The two methods copy
 * the same six members. Only a missing name makes a load fail, and WireReferences does no work
 * since this variant links to nothing else.
 */
using System;
using PrideZa.DataModel.Source.Physical.Entities.Fasteners;
using PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners;
namespace PrideZa.DataModel.Serialization.Generated;
internal sealed class WasherPlateINDByNameMapper : IEntityDtoMapper<WasherPlateINDByName, WasherPlateINDByNameDto_v1>
{
    /// <inheritdoc />
    public string TypeId => "washer-plate-ind-by-name";
    /// <inheritdoc />
    public int Version => 1;
    /// <inheritdoc />
    public Type DomainType => typeof(WasherPlateINDByName);
    /// <inheritdoc />
    public Type DtoType => typeof(WasherPlateINDByNameDto_v1);
    /// <inheritdoc />
    public WasherPlateINDByNameDto_v1 ToDto(WasherPlateINDByName source, IDtoCaptureContext context) => new global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners.WasherPlateINDByNameDto_v1
    {
        // Every member is copied one to one, so a save followed by a load reproduces Id, shape,
        // size, embedment depth, source token and name exactly.
        Id = source.Id,
        WasherPlateShape = source.WasherPlateShape,
        WasherSize = source.WasherSize,
        EmbedmentDepth = source.EmbedmentDepth,
        SourceIdToken = source.SourceIdToken,
        Name = source.Name,
    };
    /// <inheritdoc />
    public WasherPlateINDByName ToDomain(WasherPlateINDByNameDto_v1 source, IDtoRestoreContext context) => new global::PrideZa.DataModel.Source.Physical.Entities.Fasteners.WasherPlateINDByName
    {
        // The null check on Name is the only validation on load. A record without a name throws a
        // DtoFormatException carrying this type id, and the other members are taken unchecked.
        Id = source.Id,
        WasherPlateShape = source.WasherPlateShape,
        WasherSize = source.WasherSize,
        EmbedmentDepth = source.EmbedmentDepth,
        SourceIdToken = source.SourceIdToken,
        Name = source.Name ?? throw new DtoFormatException("'washer-plate-ind-by-name' is missing the required member 'Name'."),
    };
    /// <inheritdoc />
    public void WireReferences(WasherPlateINDByName entity, WasherPlateINDByNameDto_v1 source)
    {
        // This entity has no references to wire.
    }
}
