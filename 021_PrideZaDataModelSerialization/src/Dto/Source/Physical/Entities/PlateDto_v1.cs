/*
 * Serialized record of a plate, version 1. It stores ids, the name, thickness and role as plain
 * values, outline and frame as nested ValueDto, and the material as a nullable Guid.
 */
using System.ComponentModel.DataAnnotations;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities;

internal sealed class PlateDto_v1 : EntityDto
{
    public override string TypeId => "source-plate";
    public override int Version => 1;

    public string OriginalModelId { get; set; }

    public int SourceId { get; set; }

    public string Name { get; set; }

    [Required]
    public double Thickness { get; set; }

    /// <summary>
    /// Nested geometry value; its content is converted by the capture and restore context, not by
    /// this record.
    /// </summary>
    public ValueDto Geometry { get; set; }

    public ValueDto LCS { get; set; }

    [Required]
    public ConnectedElementRole ConnectedPlateType { get; set; }

    public Guid? Material { get; set; }
}
