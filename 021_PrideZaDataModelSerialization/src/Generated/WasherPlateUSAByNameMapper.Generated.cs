/*
 * Writes a by-name washer-plate fastener to a version 1 record under washer-plate-usa-by-name and
 * reads it back. The same six members are copied each way. The one rule on load is that the name
 * must exist. WireReferences does nothing because this variant refers to no other entity.
 */
using System;
using PrideZa.DataModel.Source.Physical.Entities.Fasteners;
using PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners;
namespace PrideZa.DataModel.Serialization.Generated;
internal sealed class WasherPlateUSAByNameMapper : IEntityDtoMapper<WasherPlateUSAByName, WasherPlateUSAByNameDto_v1>
{
    /// <inheritdoc />
    public string TypeId => "washer-plate-usa-by-name";
    /// <inheritdoc />
    public int Version => 1;
    /// <inheritdoc />
    public Type DomainType => typeof(WasherPlateUSAByName);
    /// <inheritdoc />
    public Type DtoType => typeof(WasherPlateUSAByNameDto_v1);
    /// <inheritdoc />
    public WasherPlateUSAByNameDto_v1 ToDto(WasherPlateUSAByName source, IDtoCaptureContext context) => new global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners.WasherPlateUSAByNameDto_v1
    {
        // No value is computed here. Each record member mirrors the plate member of the same name,
        // so restoring yields an identical set of values.
        Id = source.Id,
        WasherPlateShape = source.WasherPlateShape,
        WasherSize = source.WasherSize,
        EmbedmentDepth = source.EmbedmentDepth,
        SourceIdToken = source.SourceIdToken,
        Name = source.Name,
    };
    /// <inheritdoc />
    public WasherPlateUSAByName ToDomain(WasherPlateUSAByNameDto_v1 source, IDtoRestoreContext context) => new global::PrideZa.DataModel.Source.Physical.Entities.Fasteners.WasherPlateUSAByName
    {
        // A record whose Name is null cannot be loaded: it throws a DtoFormatException quoting
        // this type id. Every other member is copied as stored, defaults included.
        Id = source.Id,
        WasherPlateShape = source.WasherPlateShape,
        WasherSize = source.WasherSize,
        EmbedmentDepth = source.EmbedmentDepth,
        SourceIdToken = source.SourceIdToken,
        Name = source.Name ?? throw new DtoFormatException("'washer-plate-usa-by-name' is missing the required member 'Name'."),
    };
    /// <inheritdoc />
    public void WireReferences(WasherPlateUSAByName entity, WasherPlateUSAByNameDto_v1 source)
    {
        // This entity has no references to wire.
    }
}
