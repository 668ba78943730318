/*
 * Serialized record of one member segment, version 1. Start and end cross-sections are nullable
 * ids. Frame, eccentricities and segment geometry are nested ValueDto objects. Insertion point and
 * eccentricity reference are enum values.
 */
using System.ComponentModel.DataAnnotations;
using PrideZa.DataModel.Common.Enums;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Serialization;

namespace PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities;

internal sealed class MemberSegmentDto_v1 : EntityDto
{
    public override string TypeId => "source-member-segment";
    public override int Version => 1;

    /// <summary>
    /// Null when no start cross-section is linked; EndCrossSection follows the same rule.
    /// </summary>
    public Guid? StartCrossSection { get; set; }

    public Guid? EndCrossSection { get; set; }

    [Required]
    public ValueDto Lcs { get; set; }

    [Required]
    public InsertionPoints InsertionPoint { get; set; }

    [Required]
    public ValueDto EccentricityBegin { get; set; }

    [Required]
    public ValueDto EccentricityEnd { get; set; }

    [Required]
    public EccentricityReference EccentricityReference { get; set; }

    [Required]
    public ValueDto Segment { get; set; }
}
