/*
 * Saves a by-name washer-plate fastener as a version 1 record tagged washer-plate-en-by-name, and
 * restores it again. Both directions carry the same six members. A load fails only when the record
 * has no name. WireReferences is empty because this variant refers to no other entity.
 */
using System;
using PrideZa.DataModel.Source.Physical.Entities.Fasteners;
using PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners;
namespace PrideZa.DataModel.Serialization.Generated;
internal sealed class WasherPlateENByNameMapper : IEntityDtoMapper<WasherPlateENByName, WasherPlateENByNameDto_v1>
{
    /// <inheritdoc />
    public string TypeId => "washer-plate-en-by-name";
    /// <inheritdoc />
    public int Version => 1;
    /// <inheritdoc />
    public Type DomainType => typeof(WasherPlateENByName);
    /// <inheritdoc />
    public Type DtoType => typeof(WasherPlateENByNameDto_v1);
    /// <inheritdoc />
    public WasherPlateENByNameDto_v1 ToDto(WasherPlateENByName source, IDtoCaptureContext context) => new global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners.WasherPlateENByNameDto_v1
    {
        // These are plain member-for-member copies, so a saved plate restores with its Id, shape,
        // size, embedment depth, source token and name unchanged.
        Id = source.Id,
        WasherPlateShape = source.WasherPlateShape,
        WasherSize = source.WasherSize,
        EmbedmentDepth = source.EmbedmentDepth,
        SourceIdToken = source.SourceIdToken,
        Name = source.Name,
    };
    /// <inheritdoc />
    public WasherPlateENByName ToDomain(WasherPlateENByNameDto_v1 source, IDtoRestoreContext context) => new global::PrideZa.DataModel.Source.Physical.Entities.Fasteners.WasherPlateENByName
    {
        // A null Name ends the load with a DtoFormatException carrying this type id. Shape, size,
        // depth and token go through without any check, so a null or default in those members is
        // kept as it is.
        Id = source.Id,
        WasherPlateShape = source.WasherPlateShape,
        WasherSize = source.WasherSize,
        EmbedmentDepth = source.EmbedmentDepth,
        SourceIdToken = source.SourceIdToken,
        Name = source.Name ?? throw new DtoFormatException("'washer-plate-en-by-name' is missing the required member 'Name'."),
    };
    /// <inheritdoc />
    public void WireReferences(WasherPlateENByName entity, WasherPlateENByNameDto_v1 source)
    {
        // This entity has no references to wire.
    }
}
