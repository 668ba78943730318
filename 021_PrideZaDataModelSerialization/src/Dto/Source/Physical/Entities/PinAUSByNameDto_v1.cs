/*
 * Serialized pin known only by name, version 1: a source token, the name and an optional material
 * id, with no dimensions.
 */
using PrideZa.DataModel.Serialization;

namespace PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities;

internal sealed class PinAUSByNameDto_v1 : EntityDto
{
    public override string TypeId => "source-pin-aus-by-name";
    public override int Version => 1;

    public string SourceIdToken { get; set; }

    public string Name { get; set; }

    public Guid? Material { get; set; }
}
