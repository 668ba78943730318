/*
 * Serialized record of a pin grid, version 1. It stores the replaceable flag, an optional pin id,
 * connected part ids, and the frame and positions as ValueDto.
 */
using System.ComponentModel.DataAnnotations;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Common.Geometry3D;

namespace PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities;

internal sealed class PinGridDto_v1 : EntityDto
{
    public override string TypeId => "source-pin-grid";
    public override int Version => 1;

    [Required]
    public bool IsReplaceable { get; set; }

    /// <summary>
    /// Id of the pin used by the grid, or null; the pin itself is a separate record.
    /// </summary>
    public Guid? Pin { get; set; }

    public int SourceId { get; set; }

    public string OriginalModelId { get; set; }

    public string Name { get; set; }

    public ValueDto LCS { get; set; }

    public List<ValueDto> Positions { get; set; }

    public List<Guid> ConnectedParts { get; set; }

    public double Length { get; set; }
}
