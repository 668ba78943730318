/*
 * Version 2 of the "connected-member" record keeps the version 1 type id, so only the Version
 * number tells the two apart, and it carries the version 1 fields under the same names.
 */
using PrideZa.DataModel.Connection.Geometry;

namespace PrideZa.DataModel.Serialization.Dto.Geometric.Entities;

/// <summary>
/// Version 2 adds the force positions and theoretical lengths to version 1.
/// </summary>
internal sealed class ConnectedMemberDto_v2 : EntityDto
{
    public override string TypeId => "connected-member";

    public override int Version => 2;

    public bool IsContinuous { get; set; }
    public bool IsBearing { get; set; }
    public int OrderInTopology { get; set; }
    public MemberModelType ModelType { get; set; }
    public MemberForcesIn ForcesIn { get; set; }
    public double ForcesPosition { get; set; }
    public double ForcesPositionBegin { get; set; }
    public bool ForcesPositionPerSide { get; set; }
    /// <summary>
    /// The analysis positions and theoretical lengths are nullable, so a record can leave them
    /// unset, unlike the plain ForcesPosition values.
    /// </summary>
    public double? AnalysisForcesPosition { get; set; }
    public double? AnalysisForcesPositionBegin { get; set; }
    /// <summary>Recorded <c>ForcesFaceMember</c> reference: another connected member.</summary>
    public Guid? ForcesFaceMember { get; set; }
    public double? TheoreticalLengthY { get; set; }
    public double? TheoreticalLengthZ { get; set; }
    /// <summary>Recorded <c>Member</c> reference.</summary>
    public Guid? Member { get; set; }
}
