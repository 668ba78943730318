/*
 * Serialized member segment, version 1, an entity with its own id. BeginCss and EndCss are stored
 * as Guids, while the eccentricities, ReferenceLine and Lcs nest inline as values.
 */
using PrideZa.DataModel.Common.Enums;

namespace PrideZa.DataModel.Serialization.Dto.Geometric.Entities;

internal sealed class MemberSegmentDto_v1 : EntityDto
{
    public override string TypeId => "geometric-member-segment";

    public override int Version => 1;

    /// <summary>Recorded <c>BeginCss</c> reference.</summary>
    public Guid? BeginCss { get; set; }
    /// <summary>
    /// Nested inline as a value, unlike BeginCss, which is only an id.
    /// </summary>
    public ValueDto? BeginEccentricity { get; set; }
    /// <summary>Recorded <c>EndCss</c> reference.</summary>
    public Guid? EndCss { get; set; }
    public ValueDto? EndEccentricity { get; set; }
    public EccentricityReference EccentricityReference { get; set; }
    public InsertionPoints InsertionPoint { get; set; }
    public ValueDto? ReferenceLine { get; set; }
    public ValueDto? Lcs { get; set; }
}
