/*
 * Serialized record of a general solid block, version 1. Its shape is a nested ValueDto geometry
 * with a depth, a frame and an optional material id.
 */
using PrideZa.DataModel.Serialization;

namespace PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities;

internal sealed class SolidBlockGeneralDto_v1 : EntityDto
{
    public override string TypeId => "solid-block-general";
    public override int Version => 1;

    public ValueDto Geometry { get; set; }

    public int SourceId { get; set; }

    public string OriginalModelId { get; set; }

    public string Name { get; set; }

    public double Depth { get; set; }

    public ValueDto LCS { get; set; }

    public Guid? Material { get; set; }
}
