/*
 * Serialized record of a parametric solid block, version 1. Its shape is given by width, height
 * and depth rather than a geometry value, with a frame and an optional material id.
 */
using System.ComponentModel.DataAnnotations;
using PrideZa.DataModel.Serialization;

namespace PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities;

internal sealed class SolidBlockParametricDto_v1 : EntityDto
{
    public override string TypeId => "solid-block-parametric";
    public override int Version => 1;

    [Required]
    public double Width { get; set; }

    [Required]
    public double Height { get; set; }

    public int SourceId { get; set; }

    public string OriginalModelId { get; set; }

    public string Name { get; set; }

    public double Depth { get; set; }

    public ValueDto LCS { get; set; }

    public Guid? Material { get; set; }
}
