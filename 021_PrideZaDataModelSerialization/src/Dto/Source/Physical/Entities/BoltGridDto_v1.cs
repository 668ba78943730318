/*
 * Serialized record of a bolt grid, version 1. It holds the thread and interaction settings, an
 * optional assembly id, connected part ids, and the frame and positions as ValueDto.
 */
using System.ComponentModel.DataAnnotations;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Source.Physical.Entities;
using PrideZa.DataModel.Common.Geometry3D;

namespace PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities;

internal sealed class BoltGridDto_v1 : EntityDto
{
    public override string TypeId => "source-bolt-grid";
    public override int Version => 1;

    [Required]
    public bool ShearInThread { get; set; }

    [Required]
    public BoltShearType BoltInteraction { get; set; }

    /// <summary>
    /// Id of the bolt assembly, or null; only the reference is stored, not the assembly's own data.
    /// </summary>
    public Guid? BoltAssembly { get; set; }

    public int SourceId { get; set; }

    public string OriginalModelId { get; set; }

    public string Name { get; set; }

    public ValueDto LCS { get; set; }

    public List<ValueDto> Positions { get; set; }

    public List<Guid> ConnectedParts { get; set; }

    public double Length { get; set; }
}
