/*
 * Serialized pin with full dimensions, version 1. It holds a source token, the name, an optional
 * material id, pin and hole diameters, cap settings and the overlap.
 */
using System.ComponentModel.DataAnnotations;
using PrideZa.DataModel.Serialization;

namespace PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities;

internal sealed class PinDto_v1 : EntityDto
{
    public override string TypeId => "source-pin";
    public override int Version => 1;

    public string SourceIdToken { get; set; }

    public string Name { get; set; }

    public Guid? Material { get; set; }

    [Required]
    public double Diameter { get; set; }

    [Required]
    public double HoleDiameter { get; set; }

    [Required]
    public bool HasPinCap { get; set; }

    /// <summary>
    /// Cap diameter and thickness are stored as plain doubles whether or not HasPinCap is set.
    /// </summary>
    [Required]
    public double PinCapDiameter { get; set; }

    [Required]
    public double PinCapThickness { get; set; }

    [Required]
    public double PinOverlap { get; set; }
}
