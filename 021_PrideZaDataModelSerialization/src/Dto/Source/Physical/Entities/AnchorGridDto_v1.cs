/*
 * Serialized record of an anchor grid, version 1 of its type id. Flags and lengths are plain
 * values. Linked block, assembly and parts are kept as Guid ids. The frame and each position are
 * nested ValueDto objects.
 */
using System.ComponentModel.DataAnnotations;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Serialization;

namespace PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities;

internal sealed class AnchorGridDto_v1 : EntityDto
{
    public override string TypeId => "source-anchor-grid";
    public override int Version => 1;

    [Required]
    public bool ShearInThread { get; set; }

    /// <summary>
    /// Id of the linked solid block, or null when none is linked; only the id is stored.
    /// </summary>
    public Guid? SolidBlock { get; set; }

    [Required]
    public double AnchoringLength { get; set; }

    public Guid? AnchorAssembly { get; set; }

    public int SourceId { get; set; }

    public string OriginalModelId { get; set; }

    public string Name { get; set; }

    public ValueDto LCS { get; set; }

    public List<ValueDto> Positions { get; set; }

    public List<Guid> ConnectedParts { get; set; }

    public double Length { get; set; }
}
