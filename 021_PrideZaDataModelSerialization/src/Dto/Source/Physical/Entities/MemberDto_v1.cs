/*
 * Serialized record of a member, version 1. It stores the source id and token, role, name,
 * mirroring and rotation, and refers to its segments by Guid id.
 */
using System.ComponentModel.DataAnnotations;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities;

internal sealed class MemberDto_v1 : EntityDto
{
    public override string TypeId => "source-member";
    public override int Version => 1;

    public string SourceIdToken { get; set; }

    [Required]
    public int SourceId { get; set; }

    [Required]
    public ConnectedElementRole ConnectedMemberType { get; set; }

    [Required]
    public string Name { get; set; }

    [Required]
    public bool MirrorY { get; set; }

    [Required]
    public double RotationLcs { get; set; }

    /// <summary>
    /// Segment ids, kept in list order; the segments themselves are separate records.
    /// </summary>
    public List<Guid> MemberSegments { get; set; }
}
